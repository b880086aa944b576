/*
 * Builds one SaveGame from the four holders' save data and writes it with XmlSerializer to a fixed
 * file under Application.persistentDataPath, then on Load reads that file back and hands each part
 * to its holder. Save reads items and events through static calls, and Load writes them back
 * through each class's Instance.
 */
namespace Life
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using UnityEngine;

    /// <summary>
    /// Saves the player, the items, the events and the log to one XML file in the application's
    /// data folder, and loads them back.
    /// </summary>
    public static class SaveLoad
    {
        private const string FileName = "save.xml";

        private static string FilePath()
        {
            return Path.Combine(Application.persistentDataPath, FileName);
        }

        public static void Save()
        {
            SaveGame game = new SaveGame();
            game.Player = Player.Instance.GetSaveData();
            game.Items = ItemWorkpieces.GetSaveData();
            game.Events = EventWorkpieces.GetSaveData();
            game.Log = EventLog.GetAll();

            // File.Create replaces any earlier file, so each Save overwrites the previous game
            // instead of adding to it.
            using (FileStream stream = File.Create(FilePath()))
            {
                new XmlSerializer(typeof(SaveGame)).Serialize(stream, game);
            }
        }

        /// <summary>
        /// With no saved file nothing changes.
        /// </summary>
        public static void Load()
        {
            if (!File.Exists(FilePath()))
            {
                return;
            }

            SaveGame game;
            using (FileStream stream = File.OpenRead(FilePath()))
            {
                game = (SaveGame)new XmlSerializer(typeof(SaveGame)).Deserialize(stream);
            }

            // The setters run only after the whole file has been read, so a file that fails to
            // deserialize throws before any holder's state changes.
            Player.Instance.SetData(game.Player);
            ItemWorkpieces.Instance.SetItems(game.Items);
            EventWorkpieces.Instance.SetEvents(game.Events);
            EventLog.Instance.SetMessages(game.Log);
        }

        /// <summary>
        /// XmlSerializer needs a public type with a parameterless constructor and writes its public
        /// fields, each field name becoming an element name.
        /// </summary>
        public class SaveGame
        {
            public Player.SaveData Player;
            public List<Item.SaveData> Items;
            public List<Event.SaveData> Events;
            public List<EventLog.LogMessage> Log;
        }
    }
}
