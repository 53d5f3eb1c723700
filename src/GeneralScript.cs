using System;
using UnityEngine;

/// <summary>
/// Reports caught exceptions: logs them and opens a mailto: link carrying them.
/// </summary>
public class GeneralScript : MonoBehaviour
{
    public static GeneralScript _instance;

    void Awake()
    {
        _instance = this;
    }
    public void SendExceptionEmail(string message, string functionName)
    {
        Debug.LogError("Exception in " + functionName + ": " + message);
        string subject = Uri.EscapeDataString("Exception in " + functionName);
        string body = Uri.EscapeDataString("Function: " + functionName + "\nMessage: " + message);
        Application.OpenURL("mailto:support@studio.example?subject=" + subject + "&body=" + body);
    }
}
