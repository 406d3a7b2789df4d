/*
 * Holds the static table of player IDs granted by the limited-time purchase: twelve rows of eleven
 * IDs, one row per team squad, which the purchase code rewrites in place.
 */
using LitJson;

public class LimitedBuyPlayerID
{
	public LimitedBuyPlayerID ()
	{
	}
	public static int[,] CanBuyPlayerID = 
	{
		{23,50,51,88,120,53,54,61,62,96,66},
		{23,50,51,88,120,55,56,57,96,81,66},
		{23,50,51,88,120,55,56,96,64,65,66},
		{23,50,51,88,120,53,54,96,114,64,65},
		{23,50,51,88,120,53,54,57,96,66,67},
		{23,50,51,88,120,53,54,57,94,61,62},
		{23,50,51,88,120,55,56,96,64,65,81},
		{23,50,51,88,120,87,55,56,96,114,66},
		{23,50,51,88,120,53,54,57,96,81,63},
		{23,50,51,88,120,53,54,57,96,61,62},
		{23,50,51,88,120,87,55,56,96,81,63},
		{23,50,51,88,120,87,96,61,62,81,66}	
	};
}
