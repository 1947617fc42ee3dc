// Stands in for the game, which Unity would run: it does the host's part, making a savegame's database
// from the shipped schema, saving and loading rows through the DAO classes, and localizing a text in a scene.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

class Program
{
    static void Main()
    {
        DAO.SQL.DBPATH = Path.Combine(Path.GetTempPath(), "savegame-" + Guid.NewGuid() + ".db");
        DAO.SQL.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets", "schema.sql")));

        DAO.Savegame savegame = new DAO.Savegame();
        savegame.Name = "First save";
        savegame.Money = 1500f;
        savegame.Save();

        DAO.Youtuber youtuber = new DAO.Youtuber();
        youtuber.Id_savegame = savegame.Id;
        youtuber.Name = "Ana";
        youtuber.Save();

        DAO.Channel channel = new DAO.Channel();
        channel.Id_savegame = savegame.Id;
        channel.Id_youtuber = youtuber.Id;
        channel.Name = "Ana Cooks";
        channel.Save();

        foreach (string title in new[] { "Paella in ten minutes", "Tasting every pizza in town" })
        {
            DAO.Video video = new DAO.Video();
            video.Id_savegame = savegame.Id;
            video.Id_channel = channel.Id;
            video.Id_youtuber = youtuber.Id;
            video.Title = title;
            video.Views = title.Length * 100;
            video.Save();
        }

        channel.Subscribers = 120;
        channel.Save();

        savegame = new DAO.Savegame(savegame.Id);
        youtuber = new DAO.Youtuber(youtuber.Id);
        channel = new DAO.Channel(channel.Id);
        Console.WriteLine("Savegame " + savegame.Id + ": " + savegame.Name + ", money " + savegame.Money);
        Console.WriteLine("Youtuber " + youtuber.Id + ": " + youtuber.Name);
        Console.WriteLine("Channel " + channel.Id + ": " + channel.Name + ", " + channel.Subscribers + " subscribers");
        DAO.Videos videos = new DAO.Videos();
        videos.GetBySqlStatement("SELECT * FROM [video] WHERE [id_channel]={0}", channel.Id);
        foreach (DAO.Video video in videos)
            Console.WriteLine("Video " + video.Id + ": " + video.Title + ", " + video.Views + " views");

        PlayerPrefs.SetString("LANGUAGE", "en");
        Console.WriteLine("Localized: " + ShowLabel("ENERO"));
        PlayerPrefs.SetString("LANGUAGE", "es");
        LocaleManager.localLanguageLoaded = false;
        LocaleManager.loadCurrentLocale();
        Console.WriteLine("Localized: " + ShowLabel("ENERO"));
    }

    // As a scene would: a UI Text holding a locale key, and a LocaleTextReplacer beside it.
    static string ShowLabel(string key)
    {
        GameObject label = new GameObject("Month");
        Text text = label.AddComponent<Text>();
        text.text = key;
        label.AddComponent<LocaleTextReplacer>();
        return text.text;
    }
}
