/*
 * Plain data holder for one boss result entry, with rank, damage and attack figures.
 */
using UnityEngine;

public class VisualBossResultItemFormat
{
    public int ID;
    public int MainCardID; 
    public string Name;
    public int Level;
    public int Damage;
    public int Rank;
    public int AttackNum;
    public int LastAttack;
}
