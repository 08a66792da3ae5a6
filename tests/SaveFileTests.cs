using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveFileTests
{
    static SerializedData Awake(string folder)
    {
        Application.persistentDataPath = folder;
        return new GameObject("SerializedData").AddComponent<SerializedData>();
    }

    static string NewFolder()
    {
        Engine.Clear();
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    }

    [Fact]
    public void Job1_SaveFile_FirstRunWritesStartingStateAndLaterRunsLoadIt()
    {
        string folder = NewFolder();
        SerializedData first = Awake(folder);
        Assert.True(File.Exists(Path.Combine(folder, "playerinfo.dat")));
        Assert.Same(first, SerializedData.g_data);
        Assert.Equal(5000, first.g_credits);

        first.g_credits = 1234;
        first.g_Proptype = "2uv1";
        first.g_Save();
        SerializedData later = Awake(folder);
        Assert.Equal(1234, later.g_credits);
        Assert.Equal("2uv1", later.g_Proptype);

        later.g_Reset();
        Assert.Equal(5000, Awake(folder).g_credits);
    }

    [Fact]
    public void SaveFile_OlderVersionKeepsTheDefaultsOfTheFieldsItLacks()
    {
        SerializedData data = Awake(NewFolder());
        data.version = 3;
        data.g_ads = false;
        data.g_TurnSpeed = 7;
        data.g_pedalscale = 0.5f;
        data.g_credits = 10;
        data.g_Save();

        data.Defaults();
        data.g_Load();
        Assert.Equal(3, data.version);
        Assert.True(data.g_ads);
        Assert.Equal(1f, data.g_TurnSpeed);
        Assert.Equal(0.5f, data.g_pedalscale);
        Assert.Equal(10, data.g_credits);
    }

    [Fact]
    public void SaveFile_UnexpectedTypeIsRefused()
    {
        string folder = NewFolder();
        SerializedData data = Awake(folder);
        using (FileStream stream = File.Create(Path.Combine(folder, "playerinfo.dat")))
        {
            new BinaryFormatter().Serialize(stream, new List<int> { 1 });
        }
        Assert.Throws<SerializationException>(() => data.g_Load());
    }
}
