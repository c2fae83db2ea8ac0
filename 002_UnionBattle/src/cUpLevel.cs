/*
 * Holds old and new energy, column and friend-limit values for a level-up.
 */
using UnityEngine;

public class cUpLevel {
    
    public int userOldEnergy;
    public int userNewEneygy;

    public int userOldColumn;
    public int userNewColumn;

    public int userOldMaxFriend;
    public int userNewMaxFriend;
    
}
