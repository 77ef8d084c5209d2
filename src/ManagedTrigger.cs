/*
 * Wraps a native trigger and mirrors its conditions and actions as managed property wrappers in
 * two lists, so the editor can edit them and show them in a tree. Manage rebuilds both lists from
 * the native trigger. The Spawn methods attach a newly spawned element to the native trigger in
 * both directions and append its wrapper. ExportTreeDisplay walks the native order and finds each
 * wrapper by pointer. Name, flags, comments, removal and reordering forward directly to GAME calls
 * on the single trigger pointer.
 */
namespace QuestEditor
{
  using System;
  using System.Collections;
  using System.Windows.Forms;

  public unsafe partial class ManagedTrigger : ManagedUIElement
  {    
    public string Name
    {
      get { return new string(GAME.Trigger_GetName(trigger)); }
      set { GAME.Trigger_SetName(trigger, ConvertString(value)); }
    }

    /// <summary>
    /// Sets whether or not this trigger will evaluate its condiitons, and if so, manage its actions.
    /// Triggers that execute once and are continually running will not have the Active flag reset from
    /// an ACTIVE -> INACTIVE state unless this flag is set.
    /// @see Ratchet
    /// </summary>
    public bool Active
    {
      get { return GAME.Trigger_GetActive(trigger); }
      set { GAME.Trigger_SetActive(trigger, value); }
    }

    /// <summary>
    /// If this flag is true, once a trigger's last condition evaluates to true, the trigger will become inactive.
    /// If it is false, the trigger will continue to evaluate.
    /// @see Active
    /// </summary>
    public bool Ratchet
    {
      get { return GAME.Trigger_GetRatchet(trigger); }
      set { GAME.Trigger_SetRatchet(trigger, value); }
    }

    /// <summary>
    /// Stores the pointer and writes name into the native trigger; unlike the two-argument
    /// constructor, it creates neither wrapper list and does not call Manage.
    /// </summary>
    public ManagedTrigger(Form _parentForm, GAME.Trigger* baseTrigger, string name) : base(_parentForm)
    {
      trigger = baseTrigger;
      GAME.Trigger_SetName(trigger, ConvertString(name));
    }

    public ManagedTrigger(Form _parentForm, GAME.Trigger* baseTrigger) : base(_parentForm)
    {
      trigger = baseTrigger;
      managedConditionList = new ArrayList();
      managedActionList = new ArrayList();
      Manage();
    }

    public ManagedTrigger( Form _parentForm ) : base( _parentForm )
    {
    }

    /// <summary>
    /// Clears both lists and builds new wrappers for every native condition and action, rereading
    /// each count per pass. The resulting list order follows the native index order, which is the
    /// order GetCondition and GetAction index into.
    /// </summary>
    public void Manage()
    {
      managedConditionList.Clear();
      managedActionList.Clear();

      for (int i = 0; i < GAME.Trigger_GetConditionCount(trigger); ++i)
      {
        ManagedConditionProperties newManagedCondition = ManageBaseCondition(GAME.Trigger_GetCondition(trigger, i));
          newManagedCondition.SetParentElement(this);
        managedConditionList.Add(newManagedCondition);
      }

      for (int i = 0; i < GAME.Trigger_GetActionCount(trigger); ++i)
      {
        ManagedActionProperties newManagedAction = ManageBaseAction(GAME.Trigger_GetAction(trigger, i));
        newManagedAction.SetParentElement(this);
        managedActionList.Add(newManagedAction);
      }
    }

    /// <summary>
    /// Wraps an existing native condition: the wrapper of its type is made, then handed it.
    /// </summary>
    public ManagedConditionProperties ManageBaseCondition(GAME.TriggerCondition* condition)
    {
      ManagedConditionProperties managedCondition = ManagedConditionProperties.Spawn(GAME.TriggerCondition_GetClassName(condition), GetParentForm());
      managedCondition.SetBaseCondition(condition);
      return managedCondition;
    }

    /// <summary>
    /// Spawn by the native class name yields a wrapper that already owns a new native action of
    /// that type. SetBaseAction then destroys that new one and adopts action, so the wrapper's type
    /// is chosen from the action's own class name.
    /// </summary>
    public ManagedActionProperties ManageBaseAction(GAME.TriggerAction* action)
    {
      ManagedActionProperties managedAction = ManagedActionProperties.Spawn(GAME.TriggerAction_GetClassName(action), GetParentForm());
      managedAction.SetBaseAction(action);
      return managedAction;
    }

    /// <summary>
    /// Builds a trigger node (image 12) with a Conditions group (image 7) and an Actions group
    /// (image 10). Each leaf shows the element's description and carries its wrapper as Tag, while
    /// the groups carry their label strings. Native entries that are null or have no wrapper in the
    /// lists are left out.
    /// </summary>
    public TreeNode ExportTreeDisplay()
    {
      TreeNode iNode = new TreeNodeFontFlexible(this.ToString(), 12, 12);
      TreeNode conditionNode = new TreeNodeFontFlexible("Conditions", 7, 7);
      TreeNode actionNode = new TreeNodeFontFlexible("Actions", 10, 10);

      iNode.Tag = this;
      conditionNode.Tag = "Conditions";
      actionNode.Tag = "Actions";
      
      int conditionCount = GetConditionCount();
      for (int idx = 0; idx < conditionCount; ++idx)
      {
        unsafe
        {
          GAME.TriggerCondition* nativeCondition = GAME.Trigger_GetCondition(trigger, idx);
          if (nativeCondition != null)
          {
            ManagedConditionProperties managedCondition = FindManagedCondition(nativeCondition);
            if (managedCondition != null)
            {
              TreeNode newTreeNode = new TreeNodeFontFlexible(new string(managedCondition.GetDescription()),7,7);
              newTreeNode.Tag = managedCondition;
              conditionNode.Nodes.Add(newTreeNode);
            }
          }
        }
      }

      int actionCount = GetActionCount();
      for (int idx = 0; idx < actionCount; ++idx)
      {
        unsafe
        {
          GAME.TriggerAction* nativeAction = GAME.Trigger_GetAction(trigger, idx);
          if (nativeAction != null)
          {
            ManagedActionProperties managedAction = FindManagedAction(nativeAction);
            if (managedAction != null)
            {
              TreeNode newTreeNode = new TreeNodeFontFlexible(new string(managedAction.GetDescription()), 10, 10);
              newTreeNode.Tag = managedAction;
              actionNode.Nodes.Add(newTreeNode);
            }
          }
        }
      }

      iNode.Tag = this;
      iNode.Nodes.Add(conditionNode);
      iNode.Nodes.Add(actionNode);

      return iNode;
    }

    public int GetActionCount()
    {
      return GAME.Trigger_GetActionCount(trigger);
    }

    public int GetConditionCount()
    {
      return GAME.Trigger_GetConditionCount(trigger);
    }

    /// <summary>
    /// Example: a trigger named "Gate" that is active and ratcheted prints as "Gate ({RActive})
    /// ({RRatchet})"; when inactive and not ratcheted it prints just "Gate".
    /// </summary>
    public override string ToString()
    {
      string print;
      if (GAME.Trigger_GetActive(trigger))
      {
        print = new string(GAME.Trigger_GetName(trigger)) + " ({RActive})";
      }
      else
      {
        print = new string(GAME.Trigger_GetName(trigger));
      }

      if (GAME.Trigger_GetRatchet(trigger))
      {
        print += " ({RRatchet})";
      }
      return print;
    }

    /// <summary>
    /// The spawned wrapper's native condition is added to the native trigger and pointed back at
    /// this trigger, and the wrapper is appended so ExportTreeDisplay can find it by pointer. When
    /// parentNode is given, a node showing the description is added under it and expanded.
    /// </summary>
    public unsafe ManagedConditionProperties SpawnCondition(TreeNode parentNode, sbyte* conditionClassName)
    {
      ManagedConditionProperties conditionProperties = ManagedConditionProperties.Spawn(conditionClassName, GetParentForm());

      GAME.Trigger_AddCondition(trigger, conditionProperties.GetBaseCondition());
      GAME.TriggerCondition_SetParentTrigger(conditionProperties.GetBaseCondition(), trigger);

      conditionProperties.SetParentElement(this);
      managedConditionList.Add(conditionProperties);

      if (parentNode != null)
      {
        TreeNode newNode = new TreeNodeFontFlexible( new string(conditionProperties.GetDescription()) , 7, 7);
        newNode.Tag = conditionProperties;
        parentNode.Nodes.Add(newNode);
        parentNode.Expand();
      }

      return conditionProperties;
    }

    /// <summary>
    /// Same steps as the class-name overload, choosing the condition type by number instead.
    /// </summary>
    public unsafe ManagedConditionProperties SpawnCondition(TreeNode parentNode, int conditionNumber)
    {
      ManagedConditionProperties conditionProperties = ManagedConditionProperties.Spawn(conditionNumber, GetParentForm());

      GAME.Trigger_AddCondition(trigger, conditionProperties.GetBaseCondition());
      GAME.TriggerCondition_SetParentTrigger(conditionProperties.GetBaseCondition(), trigger);

      conditionProperties.SetParentElement(this);
      managedConditionList.Add(conditionProperties);

      if (parentNode != null)
      {
        TreeNode newNode = new TreeNodeFontFlexible( new string(conditionProperties.GetDescription()), 7, 7);
        newNode.Tag = conditionProperties;
        parentNode.Nodes.Add(newNode);
        parentNode.Expand();
      }

      return conditionProperties;
    }

    /// <summary>
    /// ManagedActionProperties.Spawn already gives the wrapper a new native action of the named
    /// type. That action is appended to the native trigger, linked back to it as parent, and its
    /// wrapper recorded for FindManagedAction. When parentNode is not null, the new node uses image
    /// 10, like the actions in ExportTreeDisplay.
    /// </summary>
    public unsafe ManagedActionProperties SpawnAction( TreeNode parentNode, sbyte* actionClassName)
    {
      ManagedActionProperties actionProperties = ManagedActionProperties.Spawn(actionClassName, GetParentForm());

      GAME.Trigger_AddAction(trigger, actionProperties.GetBaseAction());
      GAME.TriggerAction_SetParentTrigger(actionProperties.GetBaseAction(), trigger);

      actionProperties.SetParentElement(this);
      managedActionList.Add(actionProperties);

      if (parentNode != null)
      {
        TreeNode newNode = new TreeNodeFontFlexible(new string(actionProperties.GetDescription()), 10, 10);
        newNode.Tag = actionProperties;
        parentNode.Nodes.Add(newNode);
        parentNode.Expand();
      }
      return actionProperties;
    }

    /// <summary>
    /// The number indexes GAME.ActionTypes; past the end of that table Spawn yields null, so the
    /// number must be within range.
    /// </summary>
    public unsafe ManagedActionProperties SpawnAction( TreeNode parentNode, int actionNumber)
    {
      ManagedActionProperties actionProperties = ManagedActionProperties.Spawn(actionNumber, GetParentForm());

      GAME.Trigger_AddAction(trigger, actionProperties.GetBaseAction());
      GAME.TriggerAction_SetParentTrigger(actionProperties.GetBaseAction(), trigger);

      actionProperties.SetParentElement(this);
      managedActionList.Add(actionProperties);

      if (parentNode != null)
      {
        TreeNode newNode = new TreeNodeFontFlexible(new string(actionProperties.GetDescription()), 10, 10);
        newNode.Tag = actionProperties;
        parentNode.Nodes.Add(newNode);
        parentNode.Expand();
      }

      return actionProperties;
    }

    public override string GetComments()
    {
      return new string(GAME.Trigger_GetComment(trigger));
    }

    public override void SetComments(string comments)
    {
      GAME.Trigger_SetComment(trigger, ConvertString(comments));
    }

    /// <summary>
    /// Destroys the native trigger only; the parent's wrapper list is changed separately through
    /// RemoveFromManagedList.
    /// </summary>
    public override void RemoveFromParent()
    {
      GAME.Trigger_SelfDestruct(trigger);
    }

    public override void MoveUpInParent()
    {
      GAME.Trigger_MoveUp(trigger);
    }

    public override void MoveDownInParent()
    {
      GAME.Trigger_MoveDown(trigger);
    }

    public GAME.Trigger* _GetBaseTrigger()
    {
      return trigger;
    }

    /// <summary>
    /// ArrayList.Remove drops the first matching entry and ignores absent ones, so one call serves
    /// both a condition wrapper and an action wrapper.
    /// </summary>
    public override void RemoveFromManagedList(Object obj)
    {
      managedConditionList.Remove(obj);
      managedActionList.Remove(obj);
      return;
    }

    /// <summary>
    /// Indexes the wrapper list, not the native trigger; an index past its end throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public ManagedConditionProperties GetCondition(int idx)
    {
      return (ManagedConditionProperties)managedConditionList[idx];
    }

    public ManagedActionProperties GetAction(int idx)
    {
      return (ManagedActionProperties)managedActionList[idx];
    }

    private ManagedConditionProperties FindManagedCondition(GAME.TriggerCondition* condition)
    {
      unsafe
      {
        foreach (ManagedConditionProperties iCondition in managedConditionList)
        {
          if (condition == iCondition.GetBaseCondition())
          {
            return iCondition;
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Linear search by native pointer identity; returns null if no wrapper holds action.
    /// </summary>
    private ManagedActionProperties FindManagedAction(GAME.TriggerAction* action)
    {
      unsafe
      {
        foreach (ManagedActionProperties iAction in managedActionList)
        {
          {
            if (action == iAction.GetBaseAction())
            {
              return iAction;
            }
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Native trigger that this wrapper edits; every member reads it, and the two lists below hold
    /// the wrappers of its conditions and actions.
    /// </summary>
    private GAME.Trigger* trigger;
    private ArrayList managedConditionList;
    private ArrayList managedActionList;
  }
}
