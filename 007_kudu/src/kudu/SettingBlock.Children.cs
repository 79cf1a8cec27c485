using System.Collections.Generic;

namespace kudu
{
  public partial class SettingBlock {
    private readonly Dictionary<string, SettingBlock> children = new Dictionary<string, SettingBlock>();
    private uint longSetting;

    /// <summary>
    /// The block under this one with the given name, as in settings["preferences"]["outlook"]; a
    /// name asked for the first time gets an empty block, whose values read as zero.
    /// </summary>
    public SettingBlock this[string name] {
      get {
        lock (this.children) {
          SettingBlock child;
          if (!this.children.TryGetValue(name, out child)) {
            child = new SettingBlock();
            this.children.Add(name, child);
          }
          return child;
        }
      }
    }

    public uint LongSetting {
      get {
        return this.longSetting;
      }
      set {
        this.longSetting = value;
        NotifyPropertyChanged("LongSetting");
      }
    }
  }
}
