/*
 * Android logging variant that takes every BaseLog behaviour unchanged.
 */
using UnityEngine;
using System.Timers;
using BELMETO.LitJson;
using System.Net.NetworkInformation;

public class AndroidLog : BaseLog
{

    public AndroidLog()
    {

    }
}
