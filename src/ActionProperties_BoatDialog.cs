/*
 * Exposes one native boat-dialog trigger action to the editor as editable properties. Each getter
 * and setter forwards straight to a GAME call on the single native pointer held in the action
 * field. That pointer is installed only through SetBaseAction, which ManagedActionProperties.Spawn
 * calls right after making the wrapper, so every other member depends on that call having run.
 * Strings read from native code are copied into new managed strings. The members shared by all
 * trigger actions (serialization, comments, delay, removal and reordering) cast the pointer to the
 * generic TriggerAction type.
 */
namespace QuestEditor
{
  using System.ComponentModel;
  using System.Drawing.Design;
  using System.Windows.Forms;
  using System.Runtime.Serialization;

  public unsafe class ActionProperties_BoatDialog : ManagedActionProperties
  {
    public ActionProperties_BoatDialog(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    public ActionProperties_BoatDialog(SerializationInfo info, StreamingContext context) : base(0, null)
    {
    }

    /// <summary>
    /// Hands out the pointer as the generic TriggerAction type, which ManagedTrigger compares by
    /// identity to map native actions back to this wrapper.
    /// </summary>
    public override unsafe GAME.TriggerAction* GetBaseAction()
    {
      return (GAME.TriggerAction*)action;
    }
    /// <summary>
    /// The held native action is destroyed before the new one is adopted. Spawn first gives the
    /// wrapper a freshly made action, and ManagedTrigger.ManageBaseAction then passes the existing
    /// one, so this step frees that fresh copy rather than leaving it unreferenced.
    /// </summary>
    public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
    {
      GAME.TriggerAction_Destroy((GAME.TriggerAction*)action);
      action = (GAME.Action_BoatDialog*)newAction;
    }

    public override unsafe void RemoveFromParent()
    {
      GAME.TriggerAction_SelfDestruct((GAME.TriggerAction*)action);
    }

    public override unsafe void MoveUpInParent()
    {
      GAME.TriggerAction_MoveUp((GAME.TriggerAction*)action);
    }

    public override unsafe void MoveDownInParent()
    {
      GAME.TriggerAction_MoveDown((GAME.TriggerAction*)action);
    }

    [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor)), Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
    public string NPC
    {
      get
      {
        return new string(GAME.Action_BoatDialogGetNPC(action));
      }
      set
      {
        GAME.Action_BoatDialogSetNPC(action, ConvertString(value));
      }
    }

    [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor)), Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
    public string Tag
    {
      get
      {
        return new string(GAME.Action_BoatDialogGetDialogTag(action));
      }
      set
      {
        GAME.Action_BoatDialogSetDialogTag(action, ConvertString(value));
      }
    }

    [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
    [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
    public bool OnOff
    {
      get
      {
        return GAME.Action_BoatDialogGetOnOff(action);
      }
      set
      {
        GAME.Action_BoatDialogSetOnOff(action, value);
      }
    }

    public int X
    {
      get
      {
        return GAME.Action_BoatDialogGetX(action);
      }
      set
      {
        GAME.Action_BoatDialogSetX(action, value);
      }
    }

    public int Y
    {
      get
      {
        return GAME.Action_BoatDialogGetY(action);
      }
      set
      {
        GAME.Action_BoatDialogSetY(action, value);
      }
    }

    public int Z
    {
      get
      {
        return GAME.Action_BoatDialogGetZ(action);
      }
      set
      {
        GAME.Action_BoatDialogSetZ(action, value);
      }
    }

    /// <summary>
    /// Serializes this action object to a stream.
    /// </summary>
    public override unsafe void Serialize(GAME.IOStream* stream)
    {
      GAME.TriggerAction_Serialize((GAME.TriggerAction*)action, stream);
    }

    public override unsafe void SetComments(string comments)
    {
      GAME.TriggerAction_SetComment((GAME.TriggerAction*)action, ConvertString(comments));
    }

    public override unsafe string GetComments()
    {
      return new string(GAME.TriggerAction_GetComment((GAME.TriggerAction*)action));
    }

    public unsafe float DelayTime
    {
      get
      {
        return GAME.TriggerAction_GetDelayTime((GAME.TriggerAction*)action);
      }
      set
      {
        GAME.TriggerAction_SetDelayTime((GAME.TriggerAction*)action, value);
      }
    }

    /// <summary>
    /// Native object edited by every property call; no value is cached on the managed side, so
    /// edits reach the native action at once.
    /// </summary>
    private unsafe GAME.Action_BoatDialog* action;
  }
}
