/*
 * Wraps a native quest reached through CLIInterface and keeps one ManagedQuestStep per native step
 * in managedQuestStepList. The tree uses these wrappers as node tags. Load swaps in a deserialized
 * quest and rebuilds the wrappers, and Save and Serialize write the native quest back. Tree
 * handlers change the quest through wrappers and triggers and then set hasBeenEditted. Load and
 * Save clear that flag. The properties at the end read and write the native quest directly for its
 * name and its rewards at three item qualities.
 */
using System;

using static GAME;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace QuestEditor
{
	public partial class ManagedQuestFile : IManagedEditorFile
	{
		unsafe private	Quest	*quest;
		/// <summary>
		/// Cleared only after a successful Load or Save. The tree handlers below set it after they
		/// change the quest.
		/// </summary>
		bool hasBeenEditted = false;

		/// <summary>
		/// ExportTreeDisplay and GetQuestStepAtIdx find wrappers here by native pointer, not by
		/// list position. Every native step shown must therefore have a wrapper added here.
		/// </summary>
		ArrayList managedQuestStepList;

		/// <summary>
		/// A new, empty quest.
		/// </summary>
		public unsafe ManagedQuestFile(Form parentForm) : base(parentForm)
		{
			quest = CLIInterface.CreateQuest();
			managedQuestStepList = new ArrayList();
		}

		/// <summary>
		/// Reads the quest of a .qst file in place of this one and wraps its steps; false, with
		/// this quest left as it was, when the file holds no quest.
		/// </summary>
		public unsafe bool Load(string fileName)
		{
			IOStream *stream = GAME.IOStream_OpenFile(CLIInterface.ConvertString(fileName), false);
			if (stream == null)
			{
				return false;
			}
			Quest *loadedQuest = CLIInterface.DeserializeQuest(stream);
			// The stream is closed before the result is checked, so it is released whether or not
			// a quest was read.
			GAME.IOStream_Close(stream);
			if (loadedQuest == null)
			{
				return false;
			}
			// The quest and the wrappers are replaced only once a quest was read, so a failed load
			// leaves this document as it was.
			quest = loadedQuest;
			managedQuestStepList.Clear();
			for (int i = 0; i < CLIInterface.GetNumQuestSteps(quest); ++i)
			{
				ManagedQuestStep managedQuestStep = new ManagedQuestStep(CLIInterface.GetQuestStep(quest, i), GetParentForm());
				// The parent link lets OnNodeDelete later call this file's RemoveFromManagedList
				// for the step.
				managedQuestStep.SetParentElement(this);
				managedQuestStepList.Add(managedQuestStep);
			}
			Filename = fileName;
			hasBeenEditted = false;
			return true;
		}

		/// <summary>
		/// Writes the quest to its file; false when the file can't be written.
		/// </summary>
		public override unsafe bool Save()
		{
			IOStream *stream = GAME.IOStream_OpenFile(CLIInterface.ConvertString(Filename), true);
			if (stream == null)
			{
				return false;
			}
			// hasBeenEditted is cleared only on this path, after the stream opened and the quest
			// was written.
			Serialize(stream);
			GAME.IOStream_Close(stream);
			hasBeenEditted = false;
			return true;
		}

		public override unsafe void Serialize(IOStream *stream)
		{
			CLIInterface.SerializeQuest(quest, stream);
		}

		public override unsafe void ExportTreeDisplay(TreeView treeView)
		{
			// Walks the native steps by index and resolves each one to its wrapper. A step with no
			// wrapper gets no tree node.
			int numQuestSteps = CLIInterface.GetNumQuestSteps(quest);
			int loopCounter = 0;
			while (loopCounter < numQuestSteps)
			{
				ManagedQuestStep managedQuestStep = GetQuestStepAtIdx(loopCounter);
				if (managedQuestStep != null)
				{
					TreeNode questStepNode = new TreeNodeFontFlexible (managedQuestStep.ToString(), 8, 8);
					managedQuestStep.ExportTreeDisplay(questStepNode);
					// Later handlers such as OnAddNewTrigger and OnNodeDelete read the wrapper
					// back from this tag.
					questStepNode.Tag = managedQuestStep;
					treeView.Nodes.Add(questStepNode);
				}
				++loopCounter;
			}
		}

		public override void OnNodeSingleClick()
		{
		}

		public override void OnNodeDoubleClick(TreeNode node, int mouseX, int mouseY)
		{
			object nodeTag = node.Tag;

			// Group nodes are recognised by their tag's text being "Conditions" or "Actions". For
			// such a node the handler expands it, finds its trigger, and shows a picker at the
			// mouse position.
			if (nodeTag.ToString().Equals("Conditions"))
			{
				node.Expand();
				ManagedTrigger parentManagedTrigger = FindNodeTriggerParent(node);
				if (parentManagedTrigger != null)
				{
					NewConditionForm newCondition = new NewConditionForm();
					newCondition.Location = new Point(mouseX, mouseY);
					if (newCondition.ShowDialog() == DialogResult.OK)
					{
						// The list box's selected index is passed on as the kind of condition to
						// create, so the list order must match what SpawnCondition expects.
						parentManagedTrigger.SpawnCondition(node, newCondition.conditionListBox.SelectedIndex);
						hasBeenEditted = true;
					}
				}

			}
			else if (nodeTag.ToString().Equals("Actions"))
			{
				node.Expand();
				ManagedTrigger parentManagedTrigger = FindNodeTriggerParent(node);
				if (parentManagedTrigger != null)
				{
					NewActionForm newAction = new NewActionForm();
					newAction.Location = new Point (mouseX, mouseY);
					if (newAction.ShowDialog() == DialogResult.OK)
					{
						parentManagedTrigger.SpawnAction(node, newAction.actionListBox.SelectedIndex);
						hasBeenEditted = true;
					}
				}
			}
		}

		public override void OnAddNewTrigger(TreeNode selectedNode)
		{
			if (selectedNode != null)
			{
				TreeNode treeNode = selectedNode;
				// Climbs from the selected node through its parents to the first one tagged with a
				// quest step. Selecting a trigger or a condition therefore adds the new trigger to
				// the step that owns it. Nothing happens if no ancestor is a step.
				while (treeNode != null)
				{
					ManagedQuestStep managedQuestStep = treeNode.Tag as ManagedQuestStep;
					if (managedQuestStep != null)
					{
						managedQuestStep.AddNewTrigger();
						hasBeenEditted = true;

						break;
					}
					treeNode = treeNode.Parent;
				}
			}
		}

		public override bool OnNodeDelete(TreeNode selectedNode)
		{
			bool result = false;
			if (selectedNode != null)
			{
				ManagedUIElement managedUIElement = selectedNode.Tag as ManagedUIElement;
				if (managedUIElement != null)
				{
					// The element removes itself from its native parent first, and then its
					// wrapper is dropped from the parent element's managed list. With no parent
					// element, only the first step runs.
					managedUIElement.RemoveFromParent();
					// true whenever the tag is a ManagedUIElement, whatever that element's
					// RemoveFromParent does.
					result = true;
					hasBeenEditted = true;
					if (managedUIElement.GetParentElement() != null)
					{
						managedUIElement.GetParentElement().RemoveFromManagedList (managedUIElement);
					}
				}
			}
			return result;
		}

		public override bool OnNodeMoveUp(TreeNode selectedNode)
		{
			bool result = false;
			if (selectedNode != null)
			{
				ManagedUIElement managedUIElement = selectedNode.Tag as ManagedUIElement;
				if (managedUIElement != null)
				{
					// Moving is left entirely to the element; this file only records the edit.
					managedUIElement.MoveUpInParent();
					result = true;
					hasBeenEditted = true;
				}
			}
			return result;
		}

		public override bool OnNodeMoveDown(TreeNode selectedNode)
		{
			bool result = false;
			if (selectedNode != null)
			{
				ManagedUIElement managedUIElement = selectedNode.Tag as ManagedUIElement;
				if (managedUIElement != null)
				{
					managedUIElement.MoveDownInParent();
					result = true;
					hasBeenEditted = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Adds the condition or action that the clipboard's bytes hold under the selected
		/// Conditions or Actions node of a trigger; an element of the other kind is not pasted.
		/// </summary>
		public unsafe bool OnNodePaste(TreeNode selectedNode, ClipboardBridge bridge)
		{
			bool result = false;
			string group = selectedNode.Tag.ToString();
			if (group.Equals("Conditions") || group.Equals("Actions"))
			{
				ManagedTrigger parentManagedTrigger = FindNodeTriggerParent(selectedNode);
				// A memory stream over the clipboard bytes. The peeked class name's prefix decides
				// which kind of element may be pasted.
				IOStream *stream = GAME.IOStream_OpenMemory(bridge.GetData(), bridge.GetSize());
				sbyte *className = GAME.IOStream_PeekClassName(stream);
				// Example: the group is "Actions" and the class is "Condition_…". Neither branch
				// runs, the stream is closed, the result is false and the edited flag is
				// unchanged.
				if (group.Equals("Conditions") && new string(className).StartsWith("Condition_"))
				{
					// First a condition of the named class is created under the node, then it is
					// filled from the rest of the stream.
					GAME.TriggerCondition_Deserialize(parentManagedTrigger.SpawnCondition(selectedNode, className).GetBaseCondition(), stream);
					result = true;
				}
				else if (group.Equals("Actions") && new string(className).StartsWith("Action_"))
				{
					GAME.TriggerAction_Deserialize(parentManagedTrigger.SpawnAction(selectedNode, className).GetBaseAction(), stream);
					result = true;
				}
				GAME.IOStream_Close(stream);
				// The |= means a failed paste never clears an earlier unsaved edit.
				hasBeenEditted |= result;
			}
			return result;
		}

		public override void	HandleTokenSelection(object selectedObject, string selectedToken)
		{
			if (selectedObject != null)
			{
				// Only these two property types carry a token; any other selected object is
				// ignored.
				ConditionProperties_OwnsTriggerToken condOwnsToken = selectedObject as ConditionProperties_OwnsTriggerToken;
				if (condOwnsToken != null)
				{
					condOwnsToken.Token = selectedToken;
					return;
				}				
				ActionProperties_BestowTriggerToken actBestowToken = selectedObject as ActionProperties_BestowTriggerToken;
				if (actBestowToken != null)
				{
					actBestowToken.Token = selectedToken;
					return;
				}				
			}			
		}

		public unsafe ManagedQuestStep AddNewQuestStep()
		{
			// The native step is created first and then wrapped and appended. This keeps a wrapper
			// for every native step, so GetQuestStepAtIdx can resolve the new index.
			QuestStep *questStep = CLIInterface.AddNewQuestStep(quest);
			hasBeenEditted = true;

			ManagedQuestStep newManagedQuestStep = new ManagedQuestStep(questStep, GetParentForm());
			newManagedQuestStep.SetParentElement (this);
			managedQuestStepList.Add(newManagedQuestStep);
			return newManagedQuestStep;
		}

		/// <summary>
		/// A file dialog filter, given as a description and a pattern separated by '|'.
		/// </summary>
		public override string GetFileType()
		{ return "Quest Files (*.qst)|*.qst"; }

		/// <summary>
		/// Returns null when the native lookup gives no step or no wrapper matches its pointer.
		/// </summary>
		public unsafe ManagedQuestStep GetQuestStepAtIdx(int index)
		{
			QuestStep *questStep = CLIInterface.GetQuestStep(quest, index);
			if (questStep != null)
			{
				return FindManagedQuestStep (questStep);
			}
			return null;
		}

		public ManagedTrigger FindNodeTriggerParent(TreeNode node)
		{
			ManagedTrigger parentManagedTrigger = null;
			if (node != null)
			{
				// Checks the node, then its parent, then its grandparent. This covers a trigger
				// node, its Conditions or Actions group, and an element inside that group.
				// Example: a condition node, whose parent is "Conditions" and whose grandparent is
				// the trigger. The search goes no higher than that.
				parentManagedTrigger = node.Tag as ManagedTrigger;
				if (parentManagedTrigger == null)
				{
					TreeNode curNode = node.Parent;
					parentManagedTrigger = curNode.Tag as ManagedTrigger;
					if (parentManagedTrigger == null)
					{
						parentManagedTrigger = curNode.Parent.Tag as ManagedTrigger;
					}
				}
			}
			return parentManagedTrigger;
		}

		unsafe private ManagedQuestStep FindManagedQuestStep(QuestStep *questStep)
		{
			// Linear search that compares native pointers by identity.
			foreach (ManagedQuestStep managedQuestStep in managedQuestStepList)
			{
				if (managedQuestStep._GetBaseQuestStep() == questStep)
				{
					return managedQuestStep;
				}
			}
			return null;
		}

		public override unsafe string ToString()
		{
			// The tree and lists show the quest by its name.
			return new string (CLIInterface.GetQuestName(quest));
		}

		public override unsafe bool ContainsToken (string token)
		{
			// The native call returns an int, and any nonzero value counts as true.
			return CLIInterface.DoesQuestContainToken(quest, CLIInterface.ConvertString(token)) != 0;
		}

		public override unsafe void RemoveTokenReferences (string token)
		{
			CLIInterface.RemoveAllTriggerTokenReferences(quest, CLIInterface.ConvertString(token));
			// Marked as edited even when the quest held no reference to the token.
			hasBeenEditted = true;
		}

		public override bool HasBeenEditted()
		{ return hasBeenEditted; }

		/// <summary>
		/// Reached from OnNodeDelete through a step's parent link when the step is deleted.
		/// </summary>
		public override void RemoveFromManagedList(object obj)
		{
			managedQuestStepList.Remove(obj);
		}

		#region Member Variable Accessors

		#region Quest Name
		/// <summary>
		/// Each property goes straight to the native quest with no cache, so a property grid always
		/// shows the current native values.
		/// </summary>
		public unsafe string QuestName
		{
			get { return new string (CLIInterface.GetQuestName(quest)); }
			set { CLIInterface.SetQuestName (quest, CLIInterface.ConvertString(value)); }
		}
		#endregion
		#region Quest Rewards
		#region Normal
		/// <summary>
		/// Rewards are stored per quality tier, indexed by ItemQuality cast to int. Each tier has
		/// an item tag, gold and XP.
		/// </summary>
		public unsafe string RewardItemTagNormal
		{
			get { return new string (CLIInterface.GetItemName(quest, (int) ItemQuality.Normal)); }
			set { CLIInterface.SetItemReward(quest, (int) ItemQuality.Normal, CLIInterface.ConvertString(value)); }
		}
		public unsafe int RewardGoldNormal
		{
			get { return CLIInterface.GetGoldReward(quest, (int) ItemQuality.Normal); }
			set { CLIInterface.SetGoldReward(quest, (int) ItemQuality.Normal, value); }
		}
		public unsafe int RewardXPNormal
		{
			get { return CLIInterface.GetXPReward(quest, (int) ItemQuality.Normal); }
			set { CLIInterface.SetXPReward(quest, (int) ItemQuality.Normal, value); }
		}
		#endregion
		#region Epic
		public unsafe string RewardItemTagEpic
		{
			get { return new string (CLIInterface.GetItemName(quest, (int) ItemQuality.Epic)); }
			set { CLIInterface.SetItemReward(quest, (int) ItemQuality.Epic, CLIInterface.ConvertString(value)); }
		}
		public unsafe int RewardGoldEpic
		{
			get { return CLIInterface.GetGoldReward(quest, (int) ItemQuality.Epic); }
			set { CLIInterface.SetGoldReward(quest, (int) ItemQuality.Epic, value); }
		}
		public unsafe int RewardXPEpic
		{
			get { return CLIInterface.GetXPReward(quest, (int) ItemQuality.Epic);}
			set { CLIInterface.SetXPReward(quest, (int) ItemQuality.Epic, value); }
		}
		#endregion
		#region Legendary
		public unsafe string RewardItemTagLegendary
		{
			get { return new string (CLIInterface.GetItemName(quest, (int) ItemQuality.Legendary)); }
			set { CLIInterface.SetItemReward(quest, (int) ItemQuality.Legendary, CLIInterface.ConvertString(value)); }
		}
		public unsafe int RewardGoldLegendary
		{
			get { return CLIInterface.GetGoldReward(quest, (int) ItemQuality.Legendary); }
			set { CLIInterface.SetGoldReward(quest, (int) ItemQuality.Legendary, value); }
		}
		public unsafe int RewardXPLegendary
		{
			get { return CLIInterface.GetXPReward(quest, (int) ItemQuality.Legendary);}
			set { CLIInterface.SetXPReward(quest, (int) ItemQuality.Legendary, value); }
		}
		#endregion
		#region Skill
		/// <summary>
		/// The skill and attribute rewards are single values, not kept per quality tier.
		/// </summary>
		public unsafe int RewardSkill
		{
			get { return CLIInterface.GetSkillReward(quest); }
			set { CLIInterface.SetSkillReward(quest, value); }
		}
		#endregion
		#region Attribute
		public unsafe int RewardAttr
		{
			get { return CLIInterface.GetAttributeReward(quest); }
			set { CLIInterface.SetAttributeReward(quest, value); }
		}
		#endregion
		#endregion 
		#endregion
	}
}
