/*
 * Declares None plus six anchors: the four corners and the top and bottom middles.
 */
using UnityEngine;

public enum Alignment
{
    None,
    LeftTop,
    RightTop,
    LeftBot,
    RightBot,
    MiddleTop,
    MiddleBot,
}
