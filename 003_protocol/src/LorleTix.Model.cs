/*
 * Maps each of 155 protocol types to a fixed integer key and dispatches writing and reading by
 * that key for this protobuf-net TypeModel. The static constructor fills knownTypes from an
 * ordered array. GetKeyImpl turns a Type into its position in that array. Serialize and
 * Deserialize then switch on the same position to call the matching typed Write or Read overload.
 * All three share one numbering: position i in the array, case i in Serialize and case i in
 * Deserialize must name the same type. The typed overloads sit in the other parts of the partial
 * class, such as LorleTix.RemainingTypes.cs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using protocol;
public sealed partial class LorleTix {
    /// <summary>
    /// Runs once, before the first use of LorleTix, so knownTypes is complete before any GetKeyImpl
    /// lookup. If a type were listed twice, Dictionary.Add would throw ArgumentException here. The
    /// runtime rethrows that as TypeInitializationException, and LorleTix then stays unusable for
    /// the rest of the process.
    /// </summary>
    static LorleTix() {
        // Order is the contract: a type's index here is the key both switches below use. So
        // pActionFailedEvent is 0, pMessage is 79, its nested pMessage.Type is 80 and MovementType
        // is the last, 154. Inserting or removing an entry shifts every later index, and every
        // later case label in Serialize and Deserialize would have to be renumbered to match.
        // Appending at the end leaves existing keys unchanged. The trailing comma after
        // MovementType is legal C# and adds no element.
        Type[] types = {
            typeof(pActionFailedEvent), typeof(pAddToInventoryAction), typeof(pAmazonPurchaseAction), typeof(pApplyItemToBlockAction),
            typeof(pApplyItemToEntityAction), typeof(pAppStorePurchaseAction), typeof(pArmor), typeof(pBlockEntity),
            typeof(pBlockEntityClosedEvent), typeof(pBlockEntityOpenedEvent), typeof(pBlockEntityType), typeof(pBlockEntityUpdatedEvent),
            typeof(pBonusGrantedEvent), typeof(pBonusType), typeof(pChangeArmorAction), typeof(pChangeNicknameAction),
            typeof(pChangeNicknameFailedEvent), typeof(pChangeNicknameSucceededEvent), typeof(pChangeSkinAction), typeof(pChangeSkinFailedEvent),
            typeof(pChangeSkinSucceededEvent), typeof(pChatAction), typeof(pChatEvent), typeof(pChatFailedEvent),
            typeof(pChunkDataEvent), typeof(pChunkExtraData), typeof(pChunkPosition), typeof(pCleanupRentedChunksAction),
            typeof(pCleanupRentedChunksFailedEvent), typeof(pCleanupRentedChunksSucceededEvent), typeof(pCloseBlockEntityAction), typeof(pConsumeHandItemAction),
            typeof(pCow), typeof(pCraftingFailedEvent), typeof(pCraftingSucceededEvent), typeof(pCraftItemAction),
            typeof(pCredentialsType), typeof(pDirection), typeof(pDisconnectAction), typeof(pDropItemAction),
            typeof(pEntityDamagedEvent), typeof(pExchange), typeof(pExchangeAction), typeof(pExchangedItem),
            typeof(pExchangeFailedEvent), typeof(pExchangeSucceededEvent), typeof(pFacebookLoginCredentials), typeof(pFacebookRegisterCredentials),
            typeof(pFallDownAction), typeof(pFurnace), typeof(pGetPortalStatusAction), typeof(pGooglePlayPurchaseAction),
            typeof(pGuestLoginCredentials), typeof(pGuestRegisterCredentials), typeof(pHandAction), typeof(pHandActionFailedEvent),
            typeof(pHandEvent), typeof(pHitEntityAction), typeof(pInventory), typeof(pInventoryUpdatedEvent),
            typeof(pItemEntity), typeof(pItemStack), typeof(pJoinMapAction), typeof(pJoinMapFailedEvent),
            typeof(pJoinMapSucceededEvent), typeof(pLeaveMapAction), typeof(pLeaveMapFailedEvent), typeof(pLoginAction),
            typeof(pLoginFailedEvent), typeof(pLoginSucceededEvent), typeof(pLogoutAction), typeof(pLogoutSucceededEvent),
            typeof(pMapEntity), typeof(pMapEntityRemovedEvent), typeof(pMapEntityType), typeof(pMapEntityUpdatedEvent),
            typeof(pMapLeftEvent), typeof(pMapPosition), typeof(pMapRejoinedEvent), typeof(pMessage),
            typeof(pMessage.Type), typeof(pMoveInventoryItemAction), typeof(pMoveInventoryItemFailedEvent), typeof(pNeighbourAddedEvent),
            typeof(pNeighbourRemovedEvent), typeof(pNeighbourStatusChangedEvent), typeof(pNotificationMessageEvent), typeof(pOpenBlockEntityAction),
            typeof(pOpenBlockEntityFailedEvent), typeof(pPickItemAction), typeof(pPickItemFailedEvent), typeof(pPig),
            typeof(pPingAction), typeof(pPingEvent), typeof(pPlayerActivatedAction), typeof(pPlayerInfo),
            typeof(pPlayerInfoUpdatedEvent), typeof(pPlayerMoveAction), typeof(pPlayerMoveEvent), typeof(pPlayerMoveFailedEvent),
            typeof(pPlayerTestAction), typeof(pPlayerTestEvent), typeof(pPlayerUpdatedEvent), typeof(pPortalStatusEvent),
            typeof(pPositionChangedEvent), typeof(pProcess), typeof(pProduct), typeof(pProductsUpdatedEvent),
            typeof(pProtocolSettings), typeof(pPurchaseFailedEvent), typeof(pPurchaseSucceededEvent), typeof(pPutBlockAction),
            typeof(pPutBlockEvent), typeof(pPutBlockFailedEvent), typeof(pRegisterAction), typeof(pRegisterFailedEvent),
            typeof(pRegisterSucceededEvent), typeof(pRemoteLogoutEvent), typeof(pRemoteLogoutReason), typeof(pRentChunksAction),
            typeof(pRentChunksFailedEvent), typeof(pRentChunksSucceededEvent), typeof(pRentedChunk), typeof(pRespawnAction),
            typeof(pRestoreUserSessionAction), typeof(pRestoreUserSessionFailedEvent), typeof(pRestoreUserSessionSucceededEvent), typeof(pSetChunkTitleAction),
            typeof(pSetChunkTitleFailedEvent), typeof(pSetChunkTitleSucceededEvent), typeof(pSetupProtocolAction), typeof(pSetupProtocolFailedEvent),
            typeof(pSetupProtocolSucceededEvent), typeof(pSheep), typeof(pSpider), typeof(pSubscribeChunksAction),
            typeof(pSubscribeChunksFailedEvent), typeof(pSuicideAction), typeof(pTeleportAction), typeof(pTeleportFailedEvent),
            typeof(pTeleportSucceededEvent), typeof(pUnsubscribeChunksAction), typeof(pUnsubscribeChunksFailedEvent), typeof(pUpdateBodyContactsAction),
            typeof(pUpdateHotbarAction), typeof(pUpdateTickEvent), typeof(pUseBlockAction), typeof(pUseBlockFailedEvent),
            typeof(pUserAccountInfo), typeof(pUserAccountUpdatedEvent), typeof(pZombie), typeof(ActionError),
            typeof(ExchangeType), typeof(HandGesture), typeof(MovementType),
        };
        // Sized to the array length up front, so adding all 155 entries needs no resizing.
        knownTypes = new Dictionary<Type, int>(types.Length);
        // Stores each type against its array index. For example, i = 0 adds pActionFailedEvent → 0
        // and i = 154 adds MovementType → 154.
        for (int i = 0; i < types.Length; i++) knownTypes.Add(types[i], i);
    }

    /// <summary>
    /// Answers the TypeModel base's question of whether this model handles a type, and under which
    /// key. The key returned here is exactly the number the two switch statements below expect.
    /// </summary>
    protected override int GetKeyImpl(Type key) {
        int index;
        // The lookup is by exact Type, with no walk up the inheritance chain. A type not in the
        // array, such as System.String or a subclass of a listed message, is not a key here, so
        // the result is -1. protobuf-net reads -1 as "not handled by this model".
        return knownTypes.TryGetValue(key, out index) ? index : -1;
    }

    /// <summary>
    /// Writes value to dest through the typed Write overload for key. Each cast does two jobs: it
    /// picks the overload at compile time, and it throws InvalidCastException at run time if value
    /// is not the type for that key. An example is a pChatEvent passed with key 21, which stands
    /// for pChatAction.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest) {
        // Case labels run from 0 to 154 without gaps, in the same order as the types array. A key
        // outside that range matches no case, so the method returns without writing anything and
        // without raising an error.
        switch (key) {
            // Key 0 matches position 0 of the array. Every case returns straight after its Write,
            // so exactly one overload runs per call.
            case 0: Write((pActionFailedEvent)value, dest); return;
            case 1: Write((pAddToInventoryAction)value, dest); return;
            case 2: Write((pAmazonPurchaseAction)value, dest); return;
            case 3: Write((pApplyItemToBlockAction)value, dest); return;
            case 4: Write((pApplyItemToEntityAction)value, dest); return;
            case 5: Write((pAppStorePurchaseAction)value, dest); return;
            case 6: Write((pArmor)value, dest); return;
            case 7: Write((pBlockEntity)value, dest); return;
            case 8: Write((pBlockEntityClosedEvent)value, dest); return;
            case 9: Write((pBlockEntityOpenedEvent)value, dest); return;
            // Key 10 is a value type, as the ?? default guard in Deserialize shows. Here value is
            // unboxed directly, so a null value throws NullReferenceException instead of writing a
            // default. The same holds for keys 13, 36, 37, 74, 80, 118 and 151 to 154.
            case 10: Write((pBlockEntityType)value, dest); return;
            case 11: Write((pBlockEntityUpdatedEvent)value, dest); return;
            case 12: Write((pBonusGrantedEvent)value, dest); return;
            case 13: Write((pBonusType)value, dest); return;
            case 14: Write((pChangeArmorAction)value, dest); return;
            case 15: Write((pChangeNicknameAction)value, dest); return;
            case 16: Write((pChangeNicknameFailedEvent)value, dest); return;
            case 17: Write((pChangeNicknameSucceededEvent)value, dest); return;
            case 18: Write((pChangeSkinAction)value, dest); return;
            case 19: Write((pChangeSkinFailedEvent)value, dest); return;
            case 20: Write((pChangeSkinSucceededEvent)value, dest); return;
            case 21: Write((pChatAction)value, dest); return;
            case 22: Write((pChatEvent)value, dest); return;
            case 23: Write((pChatFailedEvent)value, dest); return;
            case 24: Write((pChunkDataEvent)value, dest); return;
            case 25: Write((pChunkExtraData)value, dest); return;
            case 26: Write((pChunkPosition)value, dest); return;
            case 27: Write((pCleanupRentedChunksAction)value, dest); return;
            case 28: Write((pCleanupRentedChunksFailedEvent)value, dest); return;
            case 29: Write((pCleanupRentedChunksSucceededEvent)value, dest); return;
            case 30: Write((pCloseBlockEntityAction)value, dest); return;
            case 31: Write((pConsumeHandItemAction)value, dest); return;
            case 32: Write((pCow)value, dest); return;
            case 33: Write((pCraftingFailedEvent)value, dest); return;
            case 34: Write((pCraftingSucceededEvent)value, dest); return;
            case 35: Write((pCraftItemAction)value, dest); return;
            case 36: Write((pCredentialsType)value, dest); return;
            case 37: Write((pDirection)value, dest); return;
            case 38: Write((pDisconnectAction)value, dest); return;
            case 39: Write((pDropItemAction)value, dest); return;
            case 40: Write((pEntityDamagedEvent)value, dest); return;
            case 41: Write((pExchange)value, dest); return;
            case 42: Write((pExchangeAction)value, dest); return;
            case 43: Write((pExchangedItem)value, dest); return;
            case 44: Write((pExchangeFailedEvent)value, dest); return;
            case 45: Write((pExchangeSucceededEvent)value, dest); return;
            case 46: Write((pFacebookLoginCredentials)value, dest); return;
            case 47: Write((pFacebookRegisterCredentials)value, dest); return;
            case 48: Write((pFallDownAction)value, dest); return;
            case 49: Write((pFurnace)value, dest); return;
            case 50: Write((pGetPortalStatusAction)value, dest); return;
            case 51: Write((pGooglePlayPurchaseAction)value, dest); return;
            case 52: Write((pGuestLoginCredentials)value, dest); return;
            case 53: Write((pGuestRegisterCredentials)value, dest); return;
            case 54: Write((pHandAction)value, dest); return;
            case 55: Write((pHandActionFailedEvent)value, dest); return;
            case 56: Write((pHandEvent)value, dest); return;
            case 57: Write((pHitEntityAction)value, dest); return;
            case 58: Write((pInventory)value, dest); return;
            case 59: Write((pInventoryUpdatedEvent)value, dest); return;
            case 60: Write((pItemEntity)value, dest); return;
            case 61: Write((pItemStack)value, dest); return;
            case 62: Write((pJoinMapAction)value, dest); return;
            case 63: Write((pJoinMapFailedEvent)value, dest); return;
            case 64: Write((pJoinMapSucceededEvent)value, dest); return;
            case 65: Write((pLeaveMapAction)value, dest); return;
            case 66: Write((pLeaveMapFailedEvent)value, dest); return;
            case 67: Write((pLoginAction)value, dest); return;
            case 68: Write((pLoginFailedEvent)value, dest); return;
            case 69: Write((pLoginSucceededEvent)value, dest); return;
            case 70: Write((pLogoutAction)value, dest); return;
            case 71: Write((pLogoutSucceededEvent)value, dest); return;
            case 72: Write((pMapEntity)value, dest); return;
            case 73: Write((pMapEntityRemovedEvent)value, dest); return;
            case 74: Write((pMapEntityType)value, dest); return;
            case 75: Write((pMapEntityUpdatedEvent)value, dest); return;
            case 76: Write((pMapLeftEvent)value, dest); return;
            case 77: Write((pMapPosition)value, dest); return;
            case 78: Write((pMapRejoinedEvent)value, dest); return;
            case 79: Write((pMessage)value, dest); return;
            // Key 79 is pMessage and key 80 its nested type pMessage.Type. The nested type has its
            // own array entry and key, separate from the enclosing class.
            case 80: Write((pMessage.Type)value, dest); return;
            case 81: Write((pMoveInventoryItemAction)value, dest); return;
            case 82: Write((pMoveInventoryItemFailedEvent)value, dest); return;
            case 83: Write((pNeighbourAddedEvent)value, dest); return;
            case 84: Write((pNeighbourRemovedEvent)value, dest); return;
            case 85: Write((pNeighbourStatusChangedEvent)value, dest); return;
            case 86: Write((pNotificationMessageEvent)value, dest); return;
            case 87: Write((pOpenBlockEntityAction)value, dest); return;
            case 88: Write((pOpenBlockEntityFailedEvent)value, dest); return;
            case 89: Write((pPickItemAction)value, dest); return;
            case 90: Write((pPickItemFailedEvent)value, dest); return;
            // Keys 91 to 101 and 146 to 150 use Write overloads from LorleTix.RemainingTypes.cs.
            // Each of those calls CheckType first, so a subclass instance that passed this cast is
            // still rejected there. Key 91, pPig, writes nothing but its extension data.
            case 91: Write((pPig)value, dest); return;
            case 92: Write((pPingAction)value, dest); return;
            case 93: Write((pPingEvent)value, dest); return;
            case 94: Write((pPlayerActivatedAction)value, dest); return;
            case 95: Write((pPlayerInfo)value, dest); return;
            case 96: Write((pPlayerInfoUpdatedEvent)value, dest); return;
            case 97: Write((pPlayerMoveAction)value, dest); return;
            case 98: Write((pPlayerMoveEvent)value, dest); return;
            case 99: Write((pPlayerMoveFailedEvent)value, dest); return;
            case 100: Write((pPlayerTestAction)value, dest); return;
            case 101: Write((pPlayerTestEvent)value, dest); return;
            case 102: Write((pPlayerUpdatedEvent)value, dest); return;
            case 103: Write((pPortalStatusEvent)value, dest); return;
            case 104: Write((pPositionChangedEvent)value, dest); return;
            case 105: Write((pProcess)value, dest); return;
            case 106: Write((pProduct)value, dest); return;
            case 107: Write((pProductsUpdatedEvent)value, dest); return;
            case 108: Write((pProtocolSettings)value, dest); return;
            case 109: Write((pPurchaseFailedEvent)value, dest); return;
            case 110: Write((pPurchaseSucceededEvent)value, dest); return;
            case 111: Write((pPutBlockAction)value, dest); return;
            case 112: Write((pPutBlockEvent)value, dest); return;
            case 113: Write((pPutBlockFailedEvent)value, dest); return;
            case 114: Write((pRegisterAction)value, dest); return;
            case 115: Write((pRegisterFailedEvent)value, dest); return;
            case 116: Write((pRegisterSucceededEvent)value, dest); return;
            case 117: Write((pRemoteLogoutEvent)value, dest); return;
            case 118: Write((pRemoteLogoutReason)value, dest); return;
            case 119: Write((pRentChunksAction)value, dest); return;
            case 120: Write((pRentChunksFailedEvent)value, dest); return;
            case 121: Write((pRentChunksSucceededEvent)value, dest); return;
            // The Write and Read for key 122 are also used for the rented_chunks elements of
            // pUserAccountInfo, field 7. That code calls them directly, not through this switch.
            case 122: Write((pRentedChunk)value, dest); return;
            case 123: Write((pRespawnAction)value, dest); return;
            case 124: Write((pRestoreUserSessionAction)value, dest); return;
            case 125: Write((pRestoreUserSessionFailedEvent)value, dest); return;
            case 126: Write((pRestoreUserSessionSucceededEvent)value, dest); return;
            case 127: Write((pSetChunkTitleAction)value, dest); return;
            case 128: Write((pSetChunkTitleFailedEvent)value, dest); return;
            case 129: Write((pSetChunkTitleSucceededEvent)value, dest); return;
            case 130: Write((pSetupProtocolAction)value, dest); return;
            case 131: Write((pSetupProtocolFailedEvent)value, dest); return;
            case 132: Write((pSetupProtocolSucceededEvent)value, dest); return;
            case 133: Write((pSheep)value, dest); return;
            case 134: Write((pSpider)value, dest); return;
            case 135: Write((pSubscribeChunksAction)value, dest); return;
            case 136: Write((pSubscribeChunksFailedEvent)value, dest); return;
            case 137: Write((pSuicideAction)value, dest); return;
            case 138: Write((pTeleportAction)value, dest); return;
            case 139: Write((pTeleportFailedEvent)value, dest); return;
            case 140: Write((pTeleportSucceededEvent)value, dest); return;
            case 141: Write((pUnsubscribeChunksAction)value, dest); return;
            case 142: Write((pUnsubscribeChunksFailedEvent)value, dest); return;
            case 143: Write((pUpdateBodyContactsAction)value, dest); return;
            case 144: Write((pUpdateHotbarAction)value, dest); return;
            case 145: Write((pUpdateTickEvent)value, dest); return;
            case 146: Write((pUseBlockAction)value, dest); return;
            case 147: Write((pUseBlockFailedEvent)value, dest); return;
            case 148: Write((pUserAccountInfo)value, dest); return;
            case 149: Write((pUserAccountUpdatedEvent)value, dest); return;
            case 150: Write((pZombie)value, dest); return;
            // Keys 151 to 154 are the four value types listed last in the array, after every
            // p-prefixed type.
            case 151: Write((ActionError)value, dest); return;
            case 152: Write((ExchangeType)value, dest); return;
            case 153: Write((HandGesture)value, dest); return;
            // MovementType, key 154, is the highest key. A type appended to the array would take
            // 155 and would need a matching case here and in Deserialize.
            case 154: Write((MovementType)value, dest); return;
        }
    }

    /// <summary>
    /// Reads one instance for key from source and returns it boxed as object. value is either an
    /// existing instance to read into, or null. For the message Reads in
    /// LorleTix.RemainingTypes.cs, a null value makes Read build a fresh instance, either on the
    /// first field or at the end of an empty message. A non-null value has the incoming fields
    /// applied on top of what it already holds.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source) {
        // Uses the same 0 to 154 numbering as Serialize. If the two switches disagreed, bytes
        // would be parsed with another type's field layout.
        switch (key) {
            // For class types the cast lets null through unchanged, so the Read overload receives
            // null and decides when to create the object.
            case 0: return Read((pActionFailedEvent)value, source);
            case 1: return Read((pAddToInventoryAction)value, source);
            case 2: return Read((pAmazonPurchaseAction)value, source);
            case 3: return Read((pApplyItemToBlockAction)value, source);
            case 4: return Read((pApplyItemToEntityAction)value, source);
            case 5: return Read((pAppStorePurchaseAction)value, source);
            case 6: return Read((pArmor)value, source);
            case 7: return Read((pBlockEntity)value, source);
            case 8: return Read((pBlockEntityClosedEvent)value, source);
            case 9: return Read((pBlockEntityOpenedEvent)value, source);
            // pBlockEntityType is a value type. Unboxing a null object would throw, so a missing
            // value becomes default(pBlockEntityType) before the cast, and the Read overload
            // starts from that default. Keys 13, 36, 37 and 74 use the same guard.
            case 10: return Read((pBlockEntityType)(value ?? default(pBlockEntityType)), source);
            case 11: return Read((pBlockEntityUpdatedEvent)value, source);
            case 12: return Read((pBonusGrantedEvent)value, source);
            case 13: return Read((pBonusType)(value ?? default(pBonusType)), source);
            case 14: return Read((pChangeArmorAction)value, source);
            case 15: return Read((pChangeNicknameAction)value, source);
            case 16: return Read((pChangeNicknameFailedEvent)value, source);
            case 17: return Read((pChangeNicknameSucceededEvent)value, source);
            case 18: return Read((pChangeSkinAction)value, source);
            case 19: return Read((pChangeSkinFailedEvent)value, source);
            case 20: return Read((pChangeSkinSucceededEvent)value, source);
            case 21: return Read((pChatAction)value, source);
            case 22: return Read((pChatEvent)value, source);
            case 23: return Read((pChatFailedEvent)value, source);
            case 24: return Read((pChunkDataEvent)value, source);
            case 25: return Read((pChunkExtraData)value, source);
            case 26: return Read((pChunkPosition)value, source);
            case 27: return Read((pCleanupRentedChunksAction)value, source);
            case 28: return Read((pCleanupRentedChunksFailedEvent)value, source);
            case 29: return Read((pCleanupRentedChunksSucceededEvent)value, source);
            case 30: return Read((pCloseBlockEntityAction)value, source);
            case 31: return Read((pConsumeHandItemAction)value, source);
            case 32: return Read((pCow)value, source);
            case 33: return Read((pCraftingFailedEvent)value, source);
            case 34: return Read((pCraftingSucceededEvent)value, source);
            case 35: return Read((pCraftItemAction)value, source);
            case 36: return Read((pCredentialsType)(value ?? default(pCredentialsType)), source);
            case 37: return Read((pDirection)(value ?? default(pDirection)), source);
            case 38: return Read((pDisconnectAction)value, source);
            case 39: return Read((pDropItemAction)value, source);
            case 40: return Read((pEntityDamagedEvent)value, source);
            case 41: return Read((pExchange)value, source);
            case 42: return Read((pExchangeAction)value, source);
            case 43: return Read((pExchangedItem)value, source);
            case 44: return Read((pExchangeFailedEvent)value, source);
            case 45: return Read((pExchangeSucceededEvent)value, source);
            case 46: return Read((pFacebookLoginCredentials)value, source);
            case 47: return Read((pFacebookRegisterCredentials)value, source);
            case 48: return Read((pFallDownAction)value, source);
            case 49: return Read((pFurnace)value, source);
            case 50: return Read((pGetPortalStatusAction)value, source);
            case 51: return Read((pGooglePlayPurchaseAction)value, source);
            case 52: return Read((pGuestLoginCredentials)value, source);
            case 53: return Read((pGuestRegisterCredentials)value, source);
            case 54: return Read((pHandAction)value, source);
            case 55: return Read((pHandActionFailedEvent)value, source);
            case 56: return Read((pHandEvent)value, source);
            case 57: return Read((pHitEntityAction)value, source);
            case 58: return Read((pInventory)value, source);
            case 59: return Read((pInventoryUpdatedEvent)value, source);
            case 60: return Read((pItemEntity)value, source);
            case 61: return Read((pItemStack)value, source);
            case 62: return Read((pJoinMapAction)value, source);
            case 63: return Read((pJoinMapFailedEvent)value, source);
            case 64: return Read((pJoinMapSucceededEvent)value, source);
            case 65: return Read((pLeaveMapAction)value, source);
            case 66: return Read((pLeaveMapFailedEvent)value, source);
            case 67: return Read((pLoginAction)value, source);
            case 68: return Read((pLoginFailedEvent)value, source);
            case 69: return Read((pLoginSucceededEvent)value, source);
            case 70: return Read((pLogoutAction)value, source);
            case 71: return Read((pLogoutSucceededEvent)value, source);
            case 72: return Read((pMapEntity)value, source);
            case 73: return Read((pMapEntityRemovedEvent)value, source);
            case 74: return Read((pMapEntityType)(value ?? default(pMapEntityType)), source);
            case 75: return Read((pMapEntityUpdatedEvent)value, source);
            case 76: return Read((pMapLeftEvent)value, source);
            case 77: return Read((pMapPosition)value, source);
            case 78: return Read((pMapRejoinedEvent)value, source);
            case 79: return Read((pMessage)value, source);
            // pMessage.Type at key 80 is a value type, while pMessage at key 79 is a class. So
            // only key 80 needs the ?? default substitution.
            case 80: return Read((pMessage.Type)(value ?? default(pMessage.Type)), source);
            case 81: return Read((pMoveInventoryItemAction)value, source);
            case 82: return Read((pMoveInventoryItemFailedEvent)value, source);
            case 83: return Read((pNeighbourAddedEvent)value, source);
            case 84: return Read((pNeighbourRemovedEvent)value, source);
            case 85: return Read((pNeighbourStatusChangedEvent)value, source);
            case 86: return Read((pNotificationMessageEvent)value, source);
            case 87: return Read((pOpenBlockEntityAction)value, source);
            case 88: return Read((pOpenBlockEntityFailedEvent)value, source);
            case 89: return Read((pPickItemAction)value, source);
            // Key 90 uses the Read in LorleTix.RemainingTypes.cs. It fills error_code from field 1
            // and entity_id from field 2, and keeps any other field as extension data.
            case 90: return Read((pPickItemFailedEvent)value, source);
            case 91: return Read((pPig)value, source);
            case 92: return Read((pPingAction)value, source);
            case 93: return Read((pPingEvent)value, source);
            case 94: return Read((pPlayerActivatedAction)value, source);
            case 95: return Read((pPlayerInfo)value, source);
            case 96: return Read((pPlayerInfoUpdatedEvent)value, source);
            case 97: return Read((pPlayerMoveAction)value, source);
            case 98: return Read((pPlayerMoveEvent)value, source);
            case 99: return Read((pPlayerMoveFailedEvent)value, source);
            case 100: return Read((pPlayerTestAction)value, source);
            case 101: return Read((pPlayerTestEvent)value, source);
            case 102: return Read((pPlayerUpdatedEvent)value, source);
            case 103: return Read((pPortalStatusEvent)value, source);
            case 104: return Read((pPositionChangedEvent)value, source);
            case 105: return Read((pProcess)value, source);
            case 106: return Read((pProduct)value, source);
            case 107: return Read((pProductsUpdatedEvent)value, source);
            case 108: return Read((pProtocolSettings)value, source);
            case 109: return Read((pPurchaseFailedEvent)value, source);
            case 110: return Read((pPurchaseSucceededEvent)value, source);
            case 111: return Read((pPutBlockAction)value, source);
            case 112: return Read((pPutBlockEvent)value, source);
            case 113: return Read((pPutBlockFailedEvent)value, source);
            case 114: return Read((pRegisterAction)value, source);
            case 115: return Read((pRegisterFailedEvent)value, source);
            case 116: return Read((pRegisterSucceededEvent)value, source);
            case 117: return Read((pRemoteLogoutEvent)value, source);
            // pRemoteLogoutReason is the only value type between keys 81 and 150, so it is the
            // only case in that span with the null guard.
            case 118: return Read((pRemoteLogoutReason)(value ?? default(pRemoteLogoutReason)), source);
            case 119: return Read((pRentChunksAction)value, source);
            case 120: return Read((pRentChunksFailedEvent)value, source);
            case 121: return Read((pRentChunksSucceededEvent)value, source);
            case 122: return Read((pRentedChunk)value, source);
            case 123: return Read((pRespawnAction)value, source);
            case 124: return Read((pRestoreUserSessionAction)value, source);
            case 125: return Read((pRestoreUserSessionFailedEvent)value, source);
            case 126: return Read((pRestoreUserSessionSucceededEvent)value, source);
            case 127: return Read((pSetChunkTitleAction)value, source);
            case 128: return Read((pSetChunkTitleFailedEvent)value, source);
            case 129: return Read((pSetChunkTitleSucceededEvent)value, source);
            case 130: return Read((pSetupProtocolAction)value, source);
            case 131: return Read((pSetupProtocolFailedEvent)value, source);
            case 132: return Read((pSetupProtocolSucceededEvent)value, source);
            case 133: return Read((pSheep)value, source);
            case 134: return Read((pSpider)value, source);
            case 135: return Read((pSubscribeChunksAction)value, source);
            case 136: return Read((pSubscribeChunksFailedEvent)value, source);
            case 137: return Read((pSuicideAction)value, source);
            case 138: return Read((pTeleportAction)value, source);
            case 139: return Read((pTeleportFailedEvent)value, source);
            case 140: return Read((pTeleportSucceededEvent)value, source);
            case 141: return Read((pUnsubscribeChunksAction)value, source);
            case 142: return Read((pUnsubscribeChunksFailedEvent)value, source);
            case 143: return Read((pUpdateBodyContactsAction)value, source);
            case 144: return Read((pUpdateHotbarAction)value, source);
            case 145: return Read((pUpdateTickEvent)value, source);
            case 146: return Read((pUseBlockAction)value, source);
            case 147: return Read((pUseBlockFailedEvent)value, source);
            // The pUserAccountInfo reader appends to exchanged_items and rented_chunks. Reading
            // into an existing non-null value therefore adds elements to those lists rather than
            // replacing them.
            case 148: return Read((pUserAccountInfo)value, source);
            case 149: return Read((pUserAccountUpdatedEvent)value, source);
            case 150: return Read((pZombie)value, source);
            // Keys 151 to 154 close the list with the same default substitution, since
            // ActionError, ExchangeType, HandGesture and MovementType are value types.
            case 151: return Read((ActionError)(value ?? default(ActionError)), source);
            case 152: return Read((ExchangeType)(value ?? default(ExchangeType)), source);
            case 153: return Read((HandGesture)(value ?? default(HandGesture)), source);
            case 154: return Read((MovementType)(value ?? default(MovementType)), source);
        }
        // Reached only when no case matched, that is, for a key outside 0 to 154. null is returned
        // even if a non-null value was passed in.
        return null;
    }
}
