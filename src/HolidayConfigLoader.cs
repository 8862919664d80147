/*
 * Reads the holiday quest node set bundled as a Unity Resources text asset and deserializes it
 * with the Thrift compact protocol, returning null when the asset is missing. SaveFile is the
 * matching writer: it replaces any file at the given path with the compact-protocol encoding of a
 * Thrift object.
 */
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;
using EVTELIX.Client.Thrift.Model;

public class HolidayConfigLoader
{
    private const string CONFIG = "CONFIG-NODES";

    public HolidayConfigLoader()
    { }

    public HolidayQuestNodes LoadConfig()
    {
        TextAsset file = Resources.Load<TextAsset>("Holiday/" + CONFIG);

        if (file == null)
        {
            return null;
        }

        var thriftObject = new HolidayQuestNodes();
        using (Stream ms = new MemoryStream(file.bytes))
        {
            thriftObject.Read(new TCompactProtocol(new TStreamTransport(ms, ms)));
        }

        return thriftObject;
    }

    private void SaveFile(string path, TBase thriftData)
    {
        if (File.Exists(path))
        {
            File.Delete(path);
        }

        using (FileStream fs = File.Create(path))
        {
            var protocol = new TCompactProtocol(new TStreamTransport(fs, fs));
            thriftData.Write(protocol);
        }
    }
}
