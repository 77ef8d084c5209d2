/*
 * Binds a native drop-item trigger action to a property grid: an NPC, one item per tier, and a
 * delay. Each property reads and writes through its own Module function on the stored pointer, so
 * edits reach the native action immediately and nothing is pending when Serialize runs.
 * SetBaseAction delivers the pointer and also deletes whatever action was held before.
 */
namespace QuestEditor;

public unsafe class ActionProperties_DropItemFromNpc : ManagedActionProperties
{
    public ActionProperties_DropItemFromNpc(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
    {
    }

    /// <summary>
    /// Stays a null pointer until SetBaseAction assigns it, so the properties work on a real action
    /// only after that call.
    /// </summary>
    private GAME.Action_DropItemFromNpc* action;
    public override GAME.TriggerAction* GetBaseAction()
    {
        // Hands out the same pointer retyped as TriggerAction, so shared code can treat every
        // action kind alike. This wrapper still deletes it when SetBaseAction replaces it.
        return (GAME.TriggerAction*)this.action;
    }

    public override void SetBaseAction(GAME.TriggerAction* newAction)
    {
        Module.deleteAction((GAME.TriggerAction*)this.action);
        this.action = (GAME.Action_DropItemFromNpc*)newAction;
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
    /// The NPC is chosen through AssetChooserCopy in the grid. A read builds a managed string from
    /// the native value, and a write sends the text through Module.ConvertString.
    /// </summary>
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string Npc
    {
        get
        {
            return new string(Module.Action_DropItemFromNpc_getNpc(this.action));
        }
        set
        {
            Module.Action_DropItemFromNpc_setNpc(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemNormal
    {
        get
        {
            return new string(Module.Action_DropItemFromNpc_getItemNormal(this.action));
        }
        set
        {
            Module.Action_DropItemFromNpc_setItemNormal(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemEpic
    {
        get
        {
            return new string(Module.Action_DropItemFromNpc_getItemEpic(this.action));
        }
        set
        {
            Module.Action_DropItemFromNpc_setItemEpic(this.action, Module.ConvertString(value));
        }
    }

    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Editor(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
    public string ItemLegendary
    {
        get
        {
            return new string(Module.Action_DropItemFromNpc_getItemLegendary(this.action));
        }
        set
        {
            Module.Action_DropItemFromNpc_setItemLegendary(this.action, Module.ConvertString(value));
        }
    }

    /// <summary>
    /// Serialization is entirely native. The action is passed as a TriggerAction, together with the
    /// caller's stream.
    /// </summary>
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
    /// Delay is read and written on the base TriggerAction, like comments, not through a
    /// drop-item-specific function.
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
