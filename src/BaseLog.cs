/*
 * Supplies default device and channel details for logs, with every method virtual so platform
 * subclasses can replace them. GetDeviceInfo and GetMacAddress return empty strings until
 * SDKHelper.instance exists and has agreePrivary set. Otherwise GetDeviceInfo builds a JSON object
 * by string concatenation, with GetMacAddress's result embedded in it.
 */
using UnityEngine;
using System.Timers;
using System;
using System.Net.NetworkInformation;

public class BaseLog
{
    public virtual String GetNetWorkState()
    {
        return "wifi";
    }

    public virtual string GetDeviceInfo()
    {
        if (SDKHelper.instance == null || !SDKHelper.instance.agreePrivary)
        {
            return "";
        }

        return "{\"group_id\":3,"
             + "\"device_model\":\"" + SystemInfo.deviceModel + "\","
             + "\"mac_addr\":\"" + GetMacAddress() + "\","
             + "\"udid\":\"" + SystemInfo.deviceUniqueIdentifier + "\","
             + "\"os_name\":\"" + SystemInfo.operatingSystem + "\","
             + "\"os_ver\":\"4.3\"}";
    }
    public virtual int GetChannelId()
    {
        return LogHelp.instance.channel_id;
    }

    public virtual void ReStartApp(int time)
    { 
    }

    public virtual string GetMacAddress()
    {
        if (SDKHelper.instance == null || !SDKHelper.instance.agreePrivary)
        {
            return "";
        }

        string macAddress = "";

        NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
        // Adapters are tried in enumeration order. One whose description is en0 wins at once;
        // otherwise the first adapter with a non-empty physical address is kept. If none has one,
        // the empty value stays.
        foreach (NetworkInterface adapter in adapters)
        {
            Debug.Log(adapter.Description);
            if (adapter.Description == "en0")
            {
                macAddress = adapter.GetPhysicalAddress().ToString();
                break;
            }
            macAddress = adapter.GetPhysicalAddress().ToString();
            if (macAddress != "")
            {
                break;
            }
        }
        return macAddress;
    }
}
