/*
 * Shows zero in this object's GUIText as soon as it wakes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class js_gameTimerCount : MonoBehaviour
{
    public void Awake()
    {
        guiText.text = RuntimeServices.op_Addition(string.Empty, 0);
    }
}
