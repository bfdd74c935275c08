/*
 * Serializable choice between walk cycle motion and grounded motion, numbered 0 and 1.
 */
using System;

[Serializable]
public enum MotionType
{
    WalkCycle = 0,
    Grounded = 1,
}
