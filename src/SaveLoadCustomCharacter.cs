using System.Collections.Generic;
using System.IO;
using UnityEngine;

[System.Serializable]
public class SaveLoadCustomCharacter
{
    public List<string> characterPropertiesList = new List<string>();

    public string path;

    public void Save()
    {
        var json = JsonUtility.ToJson(this, true);
        File.WriteAllText(path, json);
    }

    /// <summary>
    /// A missing file leaves the list unchanged; only the list is taken from the file, never the
    /// path.
    /// </summary>
    public void Load()
    {
        if (File.Exists(path))
        {
            var json = File.ReadAllText(path);
            var loadedCharacters = JsonUtility.FromJson<SaveLoadCustomCharacter>(json);

            characterPropertiesList = loadedCharacters.characterPropertiesList;
        }
    }
}
