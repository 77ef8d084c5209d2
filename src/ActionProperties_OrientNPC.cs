/*
 * Exposes a native orient-NPC trigger action to a property grid: a creature, a location, a refire
 * flag, and a delay. Each property calls its own Module getter or setter on the stored pointer, so
 * nothing is cached on the managed side. Removal, reordering, comments and serialization go
 * through the shared action_* functions, using the pointer cast to TriggerAction. SetBaseAction
 * must be called first.
 */
namespace QuestEditor;

public unsafe class ActionProperties_OrientNPC : ManagedActionProperties
{
    public ActionProperties_OrientNPC(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    /// <summary>
    /// Typed pointer to the orient action; null until SetBaseAction assigns it.
    /// </summary>
    private GAME.Action_OrientNPC* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        // The old action is deleted before the new pointer is stored, so the order of these two
        // lines matters.
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_OrientNPC*)newAction;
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
    /// The creature is picked with AssetChooserCopy in the grid. The getter builds a managed string
    /// from the native value, and the setter converts through Module.ConvertString.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Creature
    {
        get
        {
            return new string(Module.Action_OrientNPC_getCreature(this.action));
        }
        set
        {
            Module.Action_OrientNPC_setCreature(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// The location is handled like Creature, through its own Action_OrientNPC getter and setter.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Location
    {
        get
        {
            return new string(Module.Action_OrientNPC_getLocation(this.action));
        }
        set
        {
            Module.Action_OrientNPC_setLocation(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// The getter and setter carry MarshalAs U1, which declares the bool as one byte instead of the
    /// four-byte Win32 BOOL default.
    /// </summary>
    public bool CanReFire
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            return Module.Action_OrientNPC_getCanReFire(this.action);
        }

        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            Module.Action_OrientNPC_setCanReFire(this.action, value);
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

    public override string GetComments()
    {
        return new string(Module.action_getComments((GAME.TriggerAction*)this.action));
    }

    /// <summary>
    /// The delay is kept on the shared TriggerAction part and reached through action_getDelayTime
    /// and action_setDelayTime.
    /// </summary>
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
