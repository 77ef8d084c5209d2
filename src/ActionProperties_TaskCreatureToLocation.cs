/*
 * Binds a native task-creature trigger action to a property grid: a creature, a location, two
 * flags, an id tag, and a delay. Every property forwards to its own Action_TaskCreatureToLocation
 * function on the stored pointer. Strings are converted on write and rebuilt as managed strings on
 * read, and the bools are marshaled as single bytes. SetBaseAction must supply the action before
 * use, and it deletes any previous one.
 */
namespace QuestEditor;

public unsafe class ActionProperties_TaskCreatureToLocation : ManagedActionProperties
{
    public ActionProperties_TaskCreatureToLocation(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    /// <summary>
    /// Native task-creature action; null until SetBaseAction assigns it, then cast to
    /// TriggerAction* for the shared calls.
    /// </summary>
    private GAME.Action_TaskCreatureToLocation* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        // The old action is freed before the field is overwritten. The caller must pass an action
        // of this kind, since the next line casts without checking.
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_TaskCreatureToLocation*)newAction;
    }

    public override void RemoveFromParent()
    {
        Module.action_removeFromParent((GAME.TriggerAction*)this.action);
    }

    public override void MoveUpInParent()
    {
        Module.action_moveUpInParent((GAME.TriggerAction*)this.action);
    }

    public override void MoveDownInParent()
    {
        Module.action_moveDownInParent((GAME.TriggerAction*)this.action);
    }

    /// <summary>
    /// The creature is chosen through AssetChooserCopy and written straight through to the native
    /// action.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Creature
    {
        get
        {
            return new string(Module.Action_TaskCreatureToLocation_getCreature(this.action));
        }
        set
        {
            Module.Action_TaskCreatureToLocation_setCreature(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Location
    {
        get
        {
            return new string(Module.Action_TaskCreatureToLocation_getLocation(this.action));
        }
        set
        {
            Module.Action_TaskCreatureToLocation_setLocation(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// The U1 markings make the bool a one-byte value for marshaling, not the four-byte Win32 BOOL
    /// default. The getter and setter reach the native flag directly.
    /// </summary>
    public bool Fight
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            return Module.Action_TaskCreatureToLocation_getFight(this.action);
        }

        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            Module.Action_TaskCreatureToLocation_setFight(this.action, value);
        }
    }

    /// <summary>
    /// Handled like Fight: a one-byte flag, read and written directly on the native action.
    /// </summary>
    public bool CanReFire
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            return Module.Action_TaskCreatureToLocation_getCanReFire(this.action);
        }

        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            Module.Action_TaskCreatureToLocation_setCanReFire(this.action, value);
        }
    }

    /// <summary>
    /// IdTag has no Editor attribute, so the property grid edits it as ordinary text rather than
    /// through AssetChooserCopy.
    /// </summary>
    public string IdTag
    {
        get
        {
            return new string(Module.Action_TaskCreatureToLocation_getIdTag(this.action));
        }
        set
        {
            Module.Action_TaskCreatureToLocation_setIdTag(this.action, Module.ConvertString(value));
        }
    }

    public override void Serialize(GAME.IOStream* stream)
    {
        Module.action_serialize((GAME.TriggerAction*)this.action, stream);
    }

    public override void SetComments(string comments)
    {
        Module.action_setComments((GAME.TriggerAction*)this.action, Module.ConvertString(comments));
    }

    /// <summary>
    /// Builds a new managed string from the comment stored on the TriggerAction base each time it
    /// is called.
    /// </summary>
    public override string GetComments()
    {
        return new string(Module.action_getComments((GAME.TriggerAction*)this.action));
    }

    public float DelayTime
    {
        get
        {
            return Module.action_getDelayTime((GAME.TriggerAction*)this.action);
        }
        set
        {
            Module.action_setDelayTime((GAME.TriggerAction*)this.action, value);
        }
    }
}
