/// <summary>
/// The native quest model's types: each struct is only an address that the registry of GAME maps
/// to the C# object holding its data.
/// </summary>
public static unsafe partial class GAME
{
    /// <summary>
    /// Has no fields: a Quest* is the address of a 64-byte block from Allocate, and QuestOf maps it
    /// through the registry to its QuestData, giving null for an address the registry lacks.
    /// </summary>
    public struct Quest { }
    /// <summary>
    /// StepOf gives its QuestStepData; once Append adds a step to a list, that list is its
    /// Siblings, so MoveUp, MoveDown and SelfDestruct reorder or leave it without freeing the
    /// block.
    /// </summary>
    public struct QuestStep { }
    /// <summary>
    /// QuestStep_AddTrigger allocates its TriggerData and appends it to the step's Triggers; the
    /// trigger keeps its conditions and actions as addresses, not objects.
    /// </summary>
    public struct Trigger { }
    /// <summary>
    /// Trigger_AddCondition appends the address and sets the condition's Siblings, so a condition
    /// held by no trigger ignores Move and RemoveFromParent.
    /// </summary>
    public struct TriggerCondition { }
    /// <summary>
    /// Added by Trigger_AddAction the same way a condition is added by Trigger_AddCondition.
    /// </summary>
    public struct TriggerAction { }
    /// <summary>
    /// Maps to StreamData; IOStream_Close flushes any writer, disposes the stream and frees the
    /// block, after which StreamOf gives null.
    /// </summary>
    public struct IOStream { }
    public partial struct TriggerTokenList { }
    /// <summary>
    /// Free also removes the registry entry at a freed block's address plus RewardInterfaceOffset
    /// (60 bytes), so an entry kept there goes with its action.
    /// </summary>
    public struct ActionRewardInterface { }
    public struct Color { }
    public struct Action_SetCharacterInvincible { }
    public struct Action_SetTimeOfDay { }
    public struct Action_BestowTriggerToken { }
    public struct Action_BoatDialog { }
    public struct Action_ClearMapMarker { }
    public struct Action_ClearNPCDialog { }
    public struct Action_CloseDoor { }
    public struct Action_CompleteQuestNow { }
    public struct Action_CounterUpdate { }
    public struct Action_DebugText { }
    public struct Action_DisableProxy { }
    public struct Action_DispenseItemFromChest { }
    public struct Action_DispenseItemFromNpc { }
    public struct Action_DropItemFromNpc { }
    public struct Action_FadeInMusic { }
    public struct Action_FadeOutEventMusic { }
    public struct Action_FadeOutMusic { }
    public struct Action_FireSkill { }
    public struct Action_GiveAttributePoints { }
    public struct Action_GiveExp { }
    public struct Action_GiveItem { }
    public struct Action_GiveMoney { }
    public struct Action_GiveSkillPoints { }
    public struct Action_HideNpc { }
    public struct Action_IlluminateNpc { }
    public struct Action_KillCreature { }
    public struct Action_LoadAmbientPlaylist { }
    public struct Action_LoadEventMusic { }
    public struct Action_LoadMusicPlaylist { }
    public struct Action_LockFixedItem { }
    public struct Action_MonsterSkills { }
    public struct Action_NpcPlayAnimation { }
    public struct Action_OpenDoor { }
    public struct Action_OpenDynGridEntrance { }
    public struct Action_OrientNPC { }
    public struct Action_Play3DSound { }
    public struct Action_PlaySoundEffect { }
    public struct Action_RemoveItemFromInventory { }
    public struct Action_RemoveTriggerToken { }
    public struct Action_ResetTrigger { }
    public struct Action_RunDelayedProxy { }
    public struct Action_ScreenFade { }
    public struct Action_ScreenShake { }
    public struct Action_SendTutorialEvent { }
    public struct Action_ShowNpc { }
    public struct Action_SpawnEntityAtLocation { }
    public struct Action_TalkNPC { }
    public struct Action_TaskCreatureToLocation { }
    public struct Action_TeleportPlayer { }
    public struct Action_UnlockFixedItem { }
    public struct Action_UpdateDialogTab { }
    public struct Action_UpdateJournalEntry { }
    public struct Action_UpdateMapMarker { }
    public struct Action_UpdateNPCDialog { }
    public struct Condition_AnimationCompleted { }
    public struct Condition_CharacterHasItem { }
    public struct Condition_ConversationStart { }
    public struct Condition_EnterVolume { }
    public struct Condition_ExitVolume { }
    public struct Condition_GotToken { }
    public struct Condition_KillAllCreaturesFromProxy { }
    public struct Condition_KillCreature { }
    public struct Condition_KillCreatureHerd { }
    public struct Condition_MoveCompleted { }
    public struct Condition_OnLevelLoad { }
    public struct Condition_OnQuestComplete { }
    public struct Condition_OwnsTriggerToken { }
    public struct Condition_PickupItem { }
    public struct Condition_UseFixedItem { }
}
