/*
 * Returns a fixed package name, version "0.0.0", code 0 and a null advertising ID; every getter is
 * virtual, so subclasses can override it.
 */
using UnityEngine;

public class VersionManager
{
    public VersionManager()
    {
    }

    public virtual string GetPackageName()
    {
        return "com.cyrevex.nno";
    }

    public virtual string GetVersionName()
    {
        return "0.0.0";
    }

    public virtual int GetVersionCode()
    {
        return 0;
    }

    public virtual string GetAdvertisingId()
    {
        return null;
    }
}
