/*
 * Wraps a native quest step and keeps a ManagedTrigger for each of its native triggers in
 * managedTriggerList. The constructor that takes a step pointer fills that list through Manage,
 * and AddNewTrigger appends one wrapper for each trigger it creates natively. ExportTreeDisplay
 * then walks the native triggers in order and looks up their wrappers by pointer, so the list must
 * stay in step with the native side. Name, description, comments and reordering forward straight
 * to GAME calls on the step pointer.
 */
namespace QuestEditor
{
  using System;
  using System.Collections;
  using System.Windows.Forms;

  /// <summary>
  /// Describes a managed quest step, supporting an all-native
  /// implementation of triggers to update the quest. 
  /// </summary>
  public unsafe class ManagedQuestStep : ManagedUIElement, IManagedComment
  {
    public ManagedQuestStep(GAME.QuestStep* questStep, Form parentForm) : base(parentForm)
    {
      p_QuestStep = questStep;
      managedTriggerList = new ArrayList();
      Manage();
    }

    public ManagedQuestStep(Form parentForm) : base(parentForm)
    {
    }

    public string Name
    {
      get { return new string(GAME.QuestStep_GetName(p_QuestStep)); }
      set { GAME.QuestStep_SetName(p_QuestStep, ConvertString(value)); }
    }

    public string QuestStepDescription
    {
      get { return new string(GAME.QuestStep_GetDescription(p_QuestStep)); }
      set { GAME.QuestStep_SetDescription(p_QuestStep, ConvertString(value)); }
    }

    /// <summary>
    /// Discards the existing wrappers and builds a fresh one per native trigger, rereading the
    /// count on each pass; each wrapper gets this step as its parent element.
    /// </summary>
    public void Manage()
    {
      managedTriggerList.Clear();

      for (int i = 0; i < GAME.QuestStep_GetTriggerCount(p_QuestStep); ++i)
      {
        ManagedTrigger newTrigger = ManageBaseTrigger(GAME.QuestStep_GetTrigger(p_QuestStep, i));
        newTrigger.SetParentElement(this);
        managedTriggerList.Add(newTrigger);
      }
    }

    public ManagedTrigger AddNewTrigger()
    {
      ManagedTrigger newManagedTrigger;

      newManagedTrigger = ManageBaseTrigger(GAME.QuestStep_AddTrigger(p_QuestStep));
      newManagedTrigger.SetParentElement(this);
      managedTriggerList.Add(newManagedTrigger);

      return newManagedTrigger;
    }

    /// <summary>
    /// Each native trigger must already have its wrapper in the list, put there by Manage or
    /// AddNewTrigger. The node gets the wrapper as its Tag, so a selection can be traced back to
    /// it.
    /// </summary>
    public void ExportTreeDisplay(TreeNode baseNode)
    {
      int triggerCount = GAME.QuestStep_GetTriggerCount(p_QuestStep);
      for (int idx = 0; idx < triggerCount; ++idx)
      {        
        ManagedTrigger iTrigger = FindManagedTrigger(GAME.QuestStep_GetTrigger(p_QuestStep, idx));
        TreeNode triggerNode = iTrigger.ExportTreeDisplay();
        triggerNode.Tag = iTrigger;
        baseNode.Nodes.Add(triggerNode);
      }
    }

    /// <summary>
    /// A fresh wrapper is made on every call and is not put in managedTriggerList, so
    /// FindManagedTrigger does not return it; null means the native step has no completion trigger.
    /// </summary>
    public unsafe ManagedTrigger GetCompletionTrigger()
    {
      if (GAME.QuestStep_GetCompletionTrigger(p_QuestStep) != null)
      {
        ManagedTrigger completionTrigger = new ManagedTrigger(GetParentForm(), GAME.QuestStep_GetCompletionTrigger(p_QuestStep));
        completionTrigger.SetParentForm(GetParentForm());
        return completionTrigger;
      }
      else
      {
        return null;
      }
    }

    public override string ToString()
    {
      String questStepName;
      questStepName = new string(GAME.QuestStep_GetName(p_QuestStep));
      questStepName += " - {R(";
      questStepName += ")}";
      return questStepName;
    }

    public ManagedTrigger ManageBaseTrigger(GAME.Trigger* trigger)
    {
      return new ManagedTrigger(GetParentForm(), trigger);
    }

    public int GetIdxOfTrigger(ManagedTrigger trigger)
    {
      return GAME.QuestStep_GetTriggerIdx(p_QuestStep, trigger._GetBaseTrigger());
    }

    public override void SetComments(string comments)
    {
      GAME.QuestStep_SetComment(p_QuestStep, ConvertString(comments));
    }

    public override string GetComments()
    {
      return new string(GAME.QuestStep_GetComment(p_QuestStep));
    }

    public override void RemoveFromParent()
    {
      GAME.QuestStep_SelfDestruct(p_QuestStep);
    }

    public override void MoveUpInParent()
    {
      GAME.QuestStep_MoveUp(p_QuestStep);
    }

    public override void MoveDownInParent()
    {
      GAME.QuestStep_MoveDown(p_QuestStep);
    }


    public GAME.QuestStep* _GetBaseQuestStep()
    {
      return p_QuestStep;
    }

    public override void RemoveFromManagedList(object obj)
    {
      managedTriggerList.Remove(obj);
    }

    /// <summary>
    /// Matches by native pointer identity, in list order; returns null when no wrapper holds that
    /// pointer.
    /// </summary>
    private ManagedTrigger FindManagedTrigger(GAME.Trigger* trigger)
    {
      unsafe
      {
        foreach (ManagedTrigger iManagedTrigger in managedTriggerList)
        {
          if (trigger == iManagedTrigger._GetBaseTrigger())
          {
            return iManagedTrigger;
          }
        }
        return null;
      }
    }

    private GAME.QuestStep* p_QuestStep;
    private ArrayList managedTriggerList;
  }
}
