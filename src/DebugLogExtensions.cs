using System;
using UnityEngine;

/// <summary>
/// These methods ignore the logger instance and write through the static Debug class. In non-debug
/// builds every call does nothing, but callers still evaluate their arguments.
/// </summary>
internal static class DebugLogExtensions
{
    public static void LogDebug(this ILogger iLogger, object message)
    {
        // The check runs on every call and is also true in the editor and development builds.
        if (Debug.isDebugBuild)
            Debug.Log(message);
    }

    public static void LogDebug(this ILogger iLogger, object message, UnityEngine.Object context)
    {
        if (Debug.isDebugBuild)
            Debug.Log(message, context);
    }

    public static void LogAssertionDebug(this ILogger iLogger, object message)
    {
        if (Debug.isDebugBuild)
            Debug.LogAssertion(message);
    }

    public static void LogAssertionDebug(this ILogger iLogger, object message, UnityEngine.Object context)
    {
        if (Debug.isDebugBuild)
            Debug.LogAssertion(message, context);
    }

    /// <summary>
    /// Formatting only happens inside the guard, so release builds skip it, though the params array
    /// is still allocated.
    /// </summary>
    public static void LogAssertionFormatDebug(this ILogger iLogger, string format, params object[] args)
    {
        if (Debug.isDebugBuild)
            Debug.LogAssertionFormat(format, args);
    }

    /// <summary>
    /// The context object lets the console highlight the related object.
    /// </summary>
    public static void LogAssertionFormatDebug(this ILogger iLogger, UnityEngine.Object context, string format, params object[] args)
    {
        if (Debug.isDebugBuild)
            Debug.LogAssertionFormat(context, format, args);
    }

    public static void LogErrorDebug(this ILogger iLogger, object message)
    {
        if (Debug.isDebugBuild)
            Debug.LogError(message);
    }

    public static void LogErrorDebug(this ILogger iLogger, object message, UnityEngine.Object context)
    {
        if (Debug.isDebugBuild)
            Debug.LogError(message, context);
    }

    public static void LogErrorFormatDebug(this ILogger iLogger, string format, params object[] args)
    {
        if (Debug.isDebugBuild)
            Debug.LogErrorFormat(format, args);
    }

    public static void LogErrorFormatDebug(this ILogger iLogger, UnityEngine.Object context, string format, params object[] args)
    {
        if (Debug.isDebugBuild)
            Debug.LogErrorFormat(context, format, args);
    }

    public static void LogExceptionDebug(this ILogger iLogger, Exception exception)
    {
        if (Debug.isDebugBuild)
            Debug.LogException(exception);
    }

    public static void LogExceptionDebug(this ILogger iLogger, Exception exception, UnityEngine.Object context)
    {
        if (Debug.isDebugBuild)
            Debug.LogException(exception, context);
    }

    public static void LogFormatDebug(this ILogger iLogger, string format, params object[] args)
    {
        if (Debug.isDebugBuild)
            Debug.LogFormat(format, args);
    }

    public static void LogFormatDebug(this ILogger iLogger, UnityEngine.Object context, string format, params object[] args)
    {
        if (Debug.isDebugBuild)
            Debug.LogFormat(context, format, args);
    }

    /// <summary>
    /// Warning overloads take a string only, unlike the object message of the Log and Error
    /// variants.
    /// </summary>
    public static void LogWarningDebug(this ILogger iLogger, string message)
    {
        if (Debug.isDebugBuild)
            Debug.LogWarning(message);
    }

    public static void LogWarningDebug(this ILogger iLogger, string message, UnityEngine.Object context)
    {
        if (Debug.isDebugBuild)
            Debug.LogWarning(message, context);
    }

    public static void LogWarningFormatDebug(this ILogger iLogger, string format, params object[] args)
    {
        if (Debug.isDebugBuild)
            Debug.LogWarningFormat(format, args);
    }

    public static void LogWarningFormatDebug(this ILogger iLogger, UnityEngine.Object context, string format, params object[] args)
    {
        if (Debug.isDebugBuild)
            Debug.LogWarningFormat(context, format, args);
    }
}
