/*
 * iOS logging variant that uses BaseLog's behaviour and adds no members.
 */
using UnityEngine;
using System.Timers;
using BELMETO.LitJson;
using System.Net.NetworkInformation;
public class IOSLog : BaseLog
{
}
