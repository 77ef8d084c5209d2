/*
 * Wraps five kinds of native trigger action (door opening and closing, fixed-item locking and
 * unlocking, and dynamic-grid entrance opening) in property classes for the editor, each built the
 * same way. Each class keeps one typed native pointer, given to it through SetBaseAction. It
 * forwards its own fields to type-specific GAME calls and casts to TriggerAction for comments,
 * delay, serialization, and moving within or removal from the parent trigger. The string
 * properties use AssetChooserCopy in the property grid, and all but the fixed-item lock also carry
 * a CanReFire flag.
 */
namespace QuestEditor
{
  using System;
  using System.ComponentModel;
  using System.Drawing.Design;

  public unsafe partial class ActionProperties_OpenDoor : ManagedActionProperties
  {
    public ActionProperties_OpenDoor(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    public override unsafe GAME.TriggerAction* GetBaseAction()
    {
      return (GAME.TriggerAction*)action;
    }
    /// <summary>
    /// Frees whatever native action the wrapper holds before taking newAction. Spawn first installs
    /// a new action of this type, and a later call from ManagedTrigger.ManageBaseAction swaps in
    /// the existing one, which drops that placeholder.
    /// </summary>
    public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
    {
      GAME.TriggerAction_Destroy((GAME.TriggerAction*)action);
      action = (GAME.Action_OpenDoor*)newAction;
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


    /// <summary>
    /// The getter copies the native door name into a new managed string on each read, and the
    /// setter hands the edited text to the native action through ConvertString, so the grid always
    /// shows the native value.
    /// </summary>
    [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor)), Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
    public string Door
    {
      get
      {
        return new string(GAME.Action_OpenDoorGetDoor(action));
      }
      set
      {
        GAME.Action_OpenDoorSetDoor(action, ConvertString(value));
      }
    }

    /// <summary>
    /// Serializes the action to the passed-in stream.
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

    public bool CanReFire
    {
      get
      {
        return GAME.Action_OpenDoorGetCanRefire(action);
      }
      set
      {
        GAME.Action_OpenDoorSetCanRefire(action, value);
      }
    }

    /// <summary>
    /// Delay belongs to the shared TriggerAction part, hence the cast rather than a door-specific
    /// call; the value passes through unchanged, with no range check here.
    /// </summary>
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
    /// Sole native handle of this wrapper, null until SetBaseAction runs; every member dereferences
    /// it.
    /// </summary>
    private unsafe GAME.Action_OpenDoor* action;
  }

  public unsafe partial class ActionProperties_CloseDoor : ManagedActionProperties
  {
    public ActionProperties_CloseDoor(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    public override unsafe GAME.TriggerAction* GetBaseAction()
    {
      return (GAME.TriggerAction*)action;
    }
    /// <summary>
    /// Destroys the held action, then stores newAction cast to Action_CloseDoor. The cast is
    /// unchecked, so the caller must pass an action of this type, as ManageBaseAction does by
    /// spawning the wrapper from the action's own class name.
    /// </summary>
    public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
    {
      GAME.TriggerAction_Destroy((GAME.TriggerAction*)action);
      action = (GAME.Action_CloseDoor*)newAction;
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
    public string Door
    {
      get
      {
        return new string(GAME.Action_CloseDoorGetDoor(action));
      }
      set
      {
        GAME.Action_CloseDoorSetDoor(action, ConvertString(value));
      }
    }

    /// <summary>
    /// Serializes the action to the passed-in stream.
    /// </summary>
    public override unsafe void Serialize(GAME.IOStream* stream)
    {
      GAME.TriggerAction_Serialize((GAME.TriggerAction*)action, stream);
    }

    /// <summary>
    /// Equates to Action->setComment(comments);
    /// </summary>
    public override unsafe void SetComments(string comments)
    {
      GAME.TriggerAction_SetComment((GAME.TriggerAction*)action, ConvertString(comments));
    }

    public override unsafe string GetComments()
    {
      return new string(GAME.TriggerAction_GetComment((GAME.TriggerAction*)action));
    }

    /// <summary>
    /// Refire flag of this close-door action alone, read and written only through native calls.
    /// </summary>
    public bool CanReFire
    {
      get
      {
        return GAME.Action_CloseDoorGetCanRefire(action);
      }
      set
      {
        GAME.Action_CloseDoorSetCanRefire(action, value);
      }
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

    private unsafe GAME.Action_CloseDoor* action;
  }

  public unsafe partial class ActionProperties_LockFixedItem : ManagedActionProperties
  {
    public ActionProperties_LockFixedItem(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    public override unsafe GAME.TriggerAction* GetBaseAction()
    {
      return (GAME.TriggerAction*)action;
    }
    /// <summary>
    /// newAction must not be the pointer already held, because the held one is destroyed before
    /// newAction is stored as Action_LockFixedItem.
    /// </summary>
    public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
    {
      GAME.TriggerAction_Destroy((GAME.TriggerAction*)action);
      action = (GAME.Action_LockFixedItem*)newAction;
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


    /// <summary>
    /// Name of the fixed item to lock; unlike the unlock wrapper, this class offers no CanReFire
    /// property.
    /// </summary>
    [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor)), Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
    public string FixedItem
    {
      get
      {
        return new string(GAME.Action_LockFixedItemGetFixedItem(action));
      }
      set
      {
        GAME.Action_LockFixedItemSetFixedItem(action, ConvertString(value));
      }
    }

    /// <summary>
    /// Serializes the action to the passed-in stream.
    /// </summary>
    public override unsafe void Serialize(GAME.IOStream* stream)
    {
      GAME.TriggerAction_Serialize((GAME.TriggerAction*)action, stream);
    }

    /// <summary>
    /// Equates to Action->setComment(comments);
    /// </summary>
    public override unsafe void SetComments(string comments)
    {
      GAME.TriggerAction_SetComment((GAME.TriggerAction*)action, ConvertString(comments));
    }

    public override unsafe string GetComments()
    {
      return new string(GAME.TriggerAction_GetComment((GAME.TriggerAction*)action));
    }

    /// <summary>
    /// Goes through the generic TriggerAction view of the pointer, the same call every action
    /// wrapper here uses for delay.
    /// </summary>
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

    private unsafe GAME.Action_LockFixedItem* action;
  }

  public unsafe partial class ActionProperties_UnlockFixedItem : ManagedActionProperties
  {
    public ActionProperties_UnlockFixedItem(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    public override unsafe GAME.TriggerAction* GetBaseAction()
    {
      return (GAME.TriggerAction*)action;
    }
    /// <summary>
    /// Same swap as the other wrappers: the placeholder action that Spawn installed, or any earlier
    /// one, is destroyed, and newAction is kept as Action_UnlockFixedItem.
    /// </summary>
    public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
    {
      GAME.TriggerAction_Destroy((GAME.TriggerAction*)action);
      action = (GAME.Action_UnlockFixedItem*)newAction;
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


    /// <summary>
    /// Each read copies the native fixed-item name into a new string, and each write converts the
    /// grid's text and stores it natively.
    /// </summary>
    [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor)), Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
    public string FixedItem
    {
      get
      {
        return new string(GAME.Action_UnlockFixedItemGetFixedItem(action));
      }
      set
      {
        GAME.Action_UnlockFixedItemSetFixedItem(action, ConvertString(value));
      }
    }

    /// <summary>
    /// Refire flag kept on the native unlock action, not on this wrapper.
    /// </summary>
    public bool CanReFire
    {
      get
      {
        return GAME.Action_UnlockFixedItemGetCanRefire(action);
      }
      set
      {
        GAME.Action_UnlockFixedItemSetCanRefire(action, value);
      }
    }

    /// <summary>
    /// Serializes the action to the passed-in stream.
    /// </summary>
    public override unsafe void Serialize(GAME.IOStream* stream)
    {
      GAME.TriggerAction_Serialize((GAME.TriggerAction*)action, stream);
    }

    /// <summary>
    /// Equates to Action->setComment(comments);
    /// </summary>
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
    /// Typed native pointer; the trigger-wide members cast it to TriggerAction.
    /// </summary>
    private unsafe GAME.Action_UnlockFixedItem* action;
  }

  public unsafe partial class ActionProperties_OpenDynGridEntrance : ManagedActionProperties
  {
    public ActionProperties_OpenDynGridEntrance(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    public override unsafe GAME.TriggerAction* GetBaseAction()
    {
      return (GAME.TriggerAction*)action;
    }
    /// <summary>
    /// Destroys the held native action, then stores newAction as Action_OpenDynGridEntrance; the
    /// unchecked cast relies on the caller passing this action type.
    /// </summary>
    public override unsafe void SetBaseAction(GAME.TriggerAction* newAction)
    {
      GAME.TriggerAction_Destroy((GAME.TriggerAction*)action);
      action = (GAME.Action_OpenDynGridEntrance*)newAction;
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


    /// <summary>
    /// The property is named DynGridEntrance but maps to the native Entrance get and set calls; the
    /// string is copied on read and converted on write.
    /// </summary>
    [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor)), Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
    public string DynGridEntrance
    {
      get
      {
        return new string(GAME.Action_OpenDynGridEntranceGetEntrance(action));
      }
      set
      {
        GAME.Action_OpenDynGridEntranceSetEntrance(action, ConvertString(value));
      }
    }

    /// <summary>
    /// Refire flag read from and written to the native entrance action on each access.
    /// </summary>
    public bool CanReFire
    {
      get
      {
        return GAME.Action_OpenDynGridEntranceGetCanRefire(action);
      }
      set
      {
        GAME.Action_OpenDynGridEntranceSetCanRefire(action, value);
      }
    }

    /// <summary>
    /// Serializes the action to the passed-in stream.
    /// </summary>
    public override unsafe void Serialize(GAME.IOStream* stream)
    {
      GAME.TriggerAction_Serialize((GAME.TriggerAction*)action, stream);
    }

    /// <summary>
    /// Equates to Action->setComment(comments);
    /// </summary>
    public override unsafe void SetComments(string comments)
    {
      GAME.TriggerAction_SetComment((GAME.TriggerAction*)action, ConvertString(comments));
    }

    public override unsafe string GetComments()
    {
      return new string(GAME.TriggerAction_GetComment((GAME.TriggerAction*)action));
    }

    /// <summary>
    /// Shared TriggerAction delay, reached through the cast pointer like in the other wrappers.
    /// </summary>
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

    private unsafe GAME.Action_OpenDynGridEntrance* action;
  }
}
