/*
 * A serializable choice between both axes, only the horizontal axis, or only the vertical axis.
 */
using System;

[Serializable]
public enum AxisOptions
{
   Both,
   Horizontal,
   Vertical
}
