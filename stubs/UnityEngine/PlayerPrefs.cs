// Stand-in for Unity's PlayerPrefs: keys kept in memory, read from a file when the program starts
// and written back when it quits. The file is at path; with no path they live in memory only.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
  public static class PlayerPrefs {
    public static string path;
    static readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public static int GetInt(string key, int defaultValue = 0){
      object value;
      return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
    }

    public static string GetString(string key){
      object value;
      return values.TryGetValue(key, out value) && value is string ? (string)value : "";
    }

    public static void SetInt(string key, int value){
      values[key] = value;
    }

    public static void SetString(string key, string value){
      values[key] = value;
    }

    // One key a line: name, then i or s for its type, then the value, separated by tabs.
    internal static void Load(){
      values.Clear();
      if(path == null || !File.Exists(path)){
        return;
      }
      foreach(string line in File.ReadAllLines(path)){
        string[] part = line.Split('\t');
        if(part.Length == 3){
          values[part[0]] = part[1] == "i" ? (object)int.Parse(part[2]) : part[2];
        }
      }
    }

    internal static void Save(){
      if(path != null){
        File.WriteAllLines(path, values.Select(v => v.Key + "\t" + (v.Value is int ? "i" : "s") + "\t" + v.Value));
      }
    }
  }
}
