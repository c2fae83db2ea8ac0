/*
 * Plain data for one union's entry in the transport ranking response.
 */
using UnityEngine;
public class UnionTransRankInfo
{
    public int ID;
    public string Name;
    public string MainName;
    public int CardID;
    public int Level;
    public int CreateUID;
    public int Score;
    public int Rank;
}
