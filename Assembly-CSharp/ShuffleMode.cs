/*
 * Declares the two shuffle modes, ManualLayout and AutoReparent, as an enum.
 */
using UnityEngine;
using UnityEngine.UI;

public enum ShuffleMode
{
    ManualLayout,
    AutoReparent,
}
