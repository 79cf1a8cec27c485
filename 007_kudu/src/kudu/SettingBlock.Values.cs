using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace kudu
{
  public partial class SettingBlock {
    private string stringSetting = "";
    private bool boolSetting;
    private SettingBlock.CommittedValues committed = new SettingBlock.CommittedValues();
    private SettingBlock.CommittedValues defaults = new SettingBlock.CommittedValues();
    private BasicCommand commitCommand;
    private Command<bool> rollbackCommand;

    public string StringSetting {
      get {
        return this.stringSetting;
      }
      set {
        this.stringSetting = value;
        NotifyPropertyChanged("StringSetting");
      }
    }

    public bool BoolSetting {
      get {
        return this.boolSetting;
      }
      set {
        this.boolSetting = value;
        NotifyPropertyChanged("BoolSetting");
      }
    }

    /// <summary>
    /// The list values read as empty lists until one is set; a list read can be changed in place
    /// and set back.
    /// </summary>
    public ObservableCollection<string> StringListSetting {
      get {
        if (this.stringListSetting == null) {
          this.stringListSetting = new ObservableCollection<string>();
        }
        return this.stringListSetting;
      }
      set {
        this.stringListSetting = value;
        NotifyPropertyChanged("StringListSetting");
      }
    }

    public ObservableCollection<bool> BoolListSetting {
      get {
        if (this.boolListSetting == null) {
          this.boolListSetting = new ObservableCollection<bool>();
        }
        return this.boolListSetting;
      }
      set {
        this.boolListSetting = value;
        NotifyPropertyChanged("BoolListSetting");
      }
    }

    public ObservableCollection<float> FloatListSetting {
      get {
        if (this.floatListSetting == null) {
          this.floatListSetting = new ObservableCollection<float>();
        }
        return this.floatListSetting;
      }
      set {
        this.floatListSetting = value;
        NotifyPropertyChanged("FloatListSetting");
      }
    }

    public ObservableCollection<uint> LongListSetting {
      get {
        if (this.longListSetting == null) {
          this.longListSetting = new ObservableCollection<uint>();
        }
        return this.longListSetting;
      }
      set {
        this.longListSetting = value;
        NotifyPropertyChanged("LongListSetting");
      }
    }

    /// <summary>
    /// Keeps the values of this block and of every block below it as they are now; a rollback
    /// returns to them. The engine takes the devices chosen in the preferences' settings.
    /// </summary>
    public BasicCommand CommitCommand {
      get {
        if (this.commitCommand == null) {
          this.commitCommand = new kudu.viewModel.ActionCommand(this.Commit);
        }
        return this.commitCommand;
      }
    }

    /// <summary>
    /// With false, returns this block and every block below it to the values last committed (empty
    /// or zero where none was), unseen by the views. With true (Reset to Default), brings back the
    /// values the tree starts with (empty or zero, or what the engine gave as its own) and tells the
    /// views of every value; the last commit stays, for a later rollback.
    /// </summary>
    public Command<bool> RollbackCommand {
      get {
        if (this.rollbackCommand == null) {
          this.rollbackCommand = new ActionCommand<bool>(this.Rollback);
        }
        return this.rollbackCommand;
      }
    }

    private void Commit() {
      this.committed = new SettingBlock.CommittedValues(this);
      foreach (SettingBlock child in this.Children()) {
        child.Commit();
      }
      Module1.SettingsCommitted(this);
    }

    /// <summary>
    /// Commits the block's values as the engine's own, which Reset to Default brings back.
    /// </summary>
    internal void CommitAsDefault() {
      Commit();
      this.defaults = this.committed;
    }

    private void Rollback(bool toDefaults) {
      if (toDefaults) {
        this.defaults.Restore(this);
        NotifyAllSettingsChanged();
      }
      else {
        this.committed.Restore(this);
      }
      foreach (SettingBlock child in this.Children()) {
        child.Rollback(toDefaults);
      }
    }

    private List<SettingBlock> Children() {
      lock (this.children) {
        return new List<SettingBlock>(this.children.Values);
      }
    }

    /// <summary>
    /// The values of one block at its last commit; the lists are copies, so later changes made
    /// in place do not reach them.
    /// </summary>
    private sealed class CommittedValues {
      private readonly string stringSetting = "";
      private readonly bool boolSetting;
      private readonly uint longSetting;
      private readonly List<string> stringListSetting;
      private readonly List<bool> boolListSetting;
      private readonly List<float> floatListSetting;
      private readonly List<uint> longListSetting;

      internal CommittedValues() {
      }

      internal CommittedValues(SettingBlock block) {
        this.stringSetting = block.stringSetting;
        this.boolSetting = block.boolSetting;
        this.longSetting = block.longSetting;
        this.stringListSetting = CopyOf(block.stringListSetting);
        this.boolListSetting = CopyOf(block.boolListSetting);
        this.floatListSetting = CopyOf(block.floatListSetting);
        this.longListSetting = CopyOf(block.longListSetting);
      }

      internal void Restore(SettingBlock block) {
        block.stringSetting = this.stringSetting;
        block.boolSetting = this.boolSetting;
        block.longSetting = this.longSetting;
        block.stringListSetting = CollectionOf(this.stringListSetting);
        block.boolListSetting = CollectionOf(this.boolListSetting);
        block.floatListSetting = CollectionOf(this.floatListSetting);
        block.longListSetting = CollectionOf(this.longListSetting);
      }

      private static List<T> CopyOf<T>(ObservableCollection<T> values) {
        return values == null ? null : new List<T>(values);
      }

      private static ObservableCollection<T> CollectionOf<T>(List<T> values) {
        return values == null ? null : new ObservableCollection<T>(values);
      }
    }
  }
}
