/*
 * Tests the save file playerinfo.dat in the save folder. A first run writes the starting state,
 * and g_Save and g_Reset both persist across a restart. A file at an older version keeps the
 * defaults of the fields it lacks and is saved back at version 5. A file holding a different type
 * makes g_Load throw.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

public class SaveFileTests
{
    [Fact]
    public void SaveFile_FirstRunWritesStartingStateAndLaterRunsLoadIt()
    {
        Game.Start();
        Assert.True(File.Exists(Path.Combine(Game.Folder, "playerinfo.dat")));
        Assert.Equal(5000, SerializedData.g_data.g_credits);
        Assert.Equal(new[] { "0uv0", "0uv0" }, SerializedData.g_data.g_Props);

        SerializedData.g_data.g_credits = 1234;
        SerializedData.g_data.g_Proptype = "2uv1";
        SerializedData.g_data.g_Save();
        Game.Restart();
        Assert.Equal(1234, SerializedData.g_data.g_credits);
        Assert.Equal("2uv1", SerializedData.g_data.g_Proptype);

        // g_Reset writes the starting values back, so the next run reads 5000 credits again.
        SerializedData.g_data.g_Reset();
        Game.Restart();
        Assert.Equal(5000, SerializedData.g_data.g_credits);
        Assert.Equal(5, SerializedData.g_data.version);
    }

    [Fact]
    public void SaveFile_OlderVersionKeepsTheDefaultsOfTheFieldsItLacks()
    {
        Game.Start();
        SerializedData data = SerializedData.g_data;
        // Saved at version 3, the file gives g_ads and g_TurnSpeed back their defaults of true and
        // 1, while g_pedalscale and g_credits keep their saved values.
        data.version = 3;
        data.g_ads = false;
        data.g_TurnSpeed = 7;
        data.g_pedalscale = 0.5f;
        data.g_credits = 10;
        data.g_Save();

        Game.Restart();
        data = SerializedData.g_data;
        Assert.True(data.g_ads);
        Assert.Equal(1f, data.g_TurnSpeed);
        Assert.Equal(0.5f, data.g_pedalscale);
        Assert.Equal(10, data.g_credits);

        // the file is saved back at the current version, so a change to a newer field is kept
        Assert.Equal(5, data.version);
        data.g_TurnSpeed = 7;
        data.g_Save();
        Game.Restart();
        Assert.Equal(7f, SerializedData.g_data.g_TurnSpeed);
    }

    [Fact]
    public void SaveFile_UnexpectedTypeIsRefused()
    {
        Game.Start();
        using (FileStream stream = File.Create(Path.Combine(Game.Folder, "playerinfo.dat")))
        {
            // A List<int> written with the same formatter is a readable stream that holds the
            // wrong type.
            new BinaryFormatter().Serialize(stream, new List<int> { 1 });
        }
        Assert.Throws<SerializationException>(() => SerializedData.g_data.g_Load());
    }
}
