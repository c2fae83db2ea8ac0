/*
 * Holds one card placement as a position and scale pair.
 */
using UnityEngine;

public class BattleCardPosition
    {
        public Vector3 Position;
        public Vector3 Scale;
    }
