/*
 * Exposes a native NPC-dispense trigger action to a property grid: the NPC, one item per tier, two
 * flags, and a delay. Strings cross the boundary in two ways: a managed string is built on read,
 * and the text passes through Module.ConvertString on write. The two bools are marshaled as single
 * bytes. The managed side stores nothing but the action pointer, which SetBaseAction fills and
 * which every other member hands to a Module call.
 */
namespace QuestEditor;

public unsafe class ActionProperties_DispenseItemFromNpc : ManagedActionProperties
{
    public ActionProperties_DispenseItemFromNpc(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    /// <summary>
    /// Typed pointer to the NPC-dispense action. It is cast to TriggerAction* whenever a shared
    /// action_* function is called.
    /// </summary>
    private GAME.Action_DispenseItemFromNpc* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        // The previously held action is deleted before the new one is adopted. The incoming base
        // pointer is then reinterpreted as Action_DispenseItemFromNpc, so the caller must supply
        // an action of that kind.
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_DispenseItemFromNpc*)newAction;
    }

    public override void RemoveFromParent()
    {
        // The native action_removeFromParent detaches the action; this wrapper keeps its pointer
        // afterwards, since the field is not cleared here.
        Module.action_removeFromParent((GAME.TriggerAction*)this.action);
    }

    public override void MoveUpInParent()
    {
        // The native action_moveUpInParent reorders the action; the pointer held here stays the
        // same.
        Module.action_moveUpInParent((GAME.TriggerAction*)this.action);
    }

    public override void MoveDownInParent()
    {
        Module.action_moveDownInParent((GAME.TriggerAction*)this.action);
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Npc
    {
        get
        {
            return new string(Module.Action_DispenseItemFromNpc_getNpc(this.action));
        }
        set
        {
            Module.Action_DispenseItemFromNpc_setNpc(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// The U1 markings declare the bool as a one-byte value for marshaling, instead of the
    /// four-byte Win32 BOOL default. The getter returns the native flag, and the setter writes it
    /// back at once.
    /// </summary>
    public bool IsPerPartyMember
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            return Module.Action_DispenseItemFromNpc_getIsPerPartyMember(this.action);
        }

        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            Module.Action_DispenseItemFromNpc_setIsPerPartyMember(this.action, value);
        }
    }

    /// <summary>
    /// Handled like IsPerPartyMember: the flag is read and written straight through, as a single
    /// byte, with no managed copy.
    /// </summary>
    public bool CanReFire
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            return Module.Action_DispenseItemFromNpc_getCanReFire(this.action);
        }

        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            Module.Action_DispenseItemFromNpc_setCanReFire(this.action, value);
        }
    }

    /// <summary>
    /// Each tier has its own native getter and setter, and the grid offers AssetChooserCopy for
    /// picking the value.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemNormal
    {
        get
        {
            return new string(Module.Action_DispenseItemFromNpc_getItemNormal(this.action));
        }
        set
        {
            Module.Action_DispenseItemFromNpc_setItemNormal(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemEpic
    {
        get
        {
            return new string(Module.Action_DispenseItemFromNpc_getItemEpic(this.action));
        }
        set
        {
            Module.Action_DispenseItemFromNpc_setItemEpic(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemLegendary
    {
        get
        {
            return new string(Module.Action_DispenseItemFromNpc_getItemLegendary(this.action));
        }
        set
        {
            Module.Action_DispenseItemFromNpc_setItemLegendary(this.action, Module.ConvertString(value));
        }
    }

    public override void Serialize(GAME.IOStream* stream)
    {
        Module.action_serialize((GAME.TriggerAction*)this.action, stream);
    }

    /// <summary>
    /// Comments live on the shared TriggerAction part, so the text goes through
    /// Module.ConvertString and then action_setComments.
    /// </summary>
    public override void SetComments(string comments)
    {
        Module.action_setComments((GAME.TriggerAction*)this.action, Module.ConvertString(comments));
    }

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
