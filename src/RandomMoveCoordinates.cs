/*
 * Names either no axes or a set of two or three axes.
 */
using UnityEngine;

public enum RandomMoveCoordinates
{
    None,
    XY,
    XZ,
    YZ,
    XYZ,
}
