using BrataRen.Framework.Core.EventSystem;
using BrataRen.Framework.Services;
using BrataRen.Framework.Services.GameBackend;
using I2.Loc;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BrataRen.MergeDragons
{
    /// <summary>
    /// GGSocialFriendsService - this service is a wrapper for the game-backend service executions. It also
    /// acts as a local copy/cache handler for the networked models.
    /// 
    /// <para>
    /// This service depends on a registered GGClientService, and the GameBackend server being online.
    /// </para>
    /// </summary>
    public class GGSocialFriendsService : AbstractService, ISocialModuleFriendService
    {
        #region SOCIAL_MODULE_ENABLE_CHECK_ALLOWS

        /// <summary>
        /// Stays false until the enable call after authentication succeeds, and is set false again
        /// if that call fails.
        /// </summary>
        private bool socialModuleEnabledForUserFlag;

        #endregion

        #region USER_MODEL_VARIABLES

        /// <summary>
        /// Null until the social module is enabled, and null again if enabling fails or the backend
        /// returns no profile.
        /// </summary>
        private GGUserModel ownPlayer;

        #endregion

        #region FRIEND_LIST_VARIABLES

        // local copy of the lists
        private List<GGUserModel> activeFriendsListLocalCopy;
        /// <summary>
        /// These stay null until the first successful GetFriendLists; after that they are never
        /// null, only possibly empty.
        /// </summary>
        private List<GGUserModel> hiddenFriendsListLocalCopy;
        private List<GGUserModel> blockedPlayersListLocalCopy;

        #endregion

        #region FIND_FRIENDS_SCREEN_VALUES

        /// <summary>
        /// Kept only in memory and set once in Start, so it resets to 24 hours ahead on every
        /// launch.
        /// </summary>
        private DateTime _timestampOfFindFriendsReset;

        #endregion

        #region GIFTING_VALUES

        /// <summary>
        /// Daily gift allowance; the counter and reset time live on the player object, so they
        /// persist with the player's data.
        /// </summary>
        private const int NUMBER_OF_GIFTS_TO_SEND = 5;

        private int _giftsSent
        {
            get
            {
                return Game.Instance.player.giftsSent;
            }
            set
            {
                Game.Instance.player.giftsSent = value;
            }
        }

        /// <summary>
        /// Stored as raw ticks on the player, so a stored value of zero reads back as
        /// DateTime.MinValue, which counts as not in cooldown.
        /// </summary>
        private DateTime _timeStampOfGiftReset
        {
            get
            {
                return new DateTime(Game.Instance.player.giftResetTime);
            }
            set
            {
                Game.Instance.player.giftResetTime = value.Ticks;
            }
        }

        private int _numberOfGiftsLeftToSend
        {
            get
            {
                // Clamped at zero because StartGiftingCooldown increments once more, leaving
                // giftsSent at 6 after the fifth gift.
                return Mathf.Max(NUMBER_OF_GIFTS_TO_SEND-_giftsSent, 0);
            }
        }

        #endregion

        #region DRAGONS_SOCIAL_INVITES_VALUES

        /// <summary>
        /// Persisted as ticks on the player, so a pending invite cooldown lasts across launches.
        /// </summary>
        private DateTime _timestampOfInviteReset
        {
            get
            {
                return new DateTime(Game.Instance.player.inviteResetTime);
            }
            set
            {
                Game.Instance.player.inviteResetTime = value.Ticks;
            }
        }

        private int _numberOfInvitesSent
        {
            get
            {
                return Game.Instance.player.invitesSent;
            }
            set
            {
                Game.Instance.player.invitesSent = value;
            }
        }

        #endregion

        /// <summary>
        /// Passes null to the base constructor; the service keeps no configuration of its own.
        /// </summary>
        public GGSocialFriendsService() : base(null) { }

        public void Awake()
        { }

        public void Start()
        {
            // Register for the authentication event
            EventDispatcher.AddEventListener("ggevent-gbs-auth-success", gbsAuthenticatedEventHandler, false);

            // Local UTC is used here, but the cooldown check adds the server offset, so the
            // remaining time shown is 24 hours plus RemoteLocalTimeDelta.
            _timestampOfFindFriendsReset = DateTime.UtcNow.AddHours(24); // add 24 hours to the current time.
            // A saved invite cooldown that has not ended yet is kept; only a past one is set to now.
            if (_timestampOfInviteReset < DateTime.UtcNow)
                _timestampOfInviteReset = DateTime.UtcNow;
        }

        public void Destroy()
        { }

        #region SOCIAL_MODULE_ENABLE_CHECK

        /// <summary>
        /// Register for the "ggevent-gbs-auth-success" event so the service can attempt to enable the social
        /// module for the player after the GGClientService has connected to the Game Backend service.
        /// This means player can utilise friend features.
        /// <para>Stores whether the service was successful because only once social module has be enabled can
        /// players make use of friend features.</para>
        /// </summary>
        /// <param name="i_eventType">Event type that has been dispatched.</param>
        /// <param name="i_eventPayload">Payload that the event passed to listener.</param>
        private void gbsAuthenticatedEventHandler(string i_eventType, Dictionary<string, object> i_eventPayload)
        {
            // The listener is removed in both callbacks, so enabling is tried only once per
            // registration, even when it fails.
            GameBackend.GameBackend.MDSocialModule.EnableSocialModuleForPlayer(new EnableSocialModuleForPlayerRequest(
                i_response =>
                {
                    EventDispatcher.RemoveEventListener("ggevent-gbs-auth-success", gbsAuthenticatedEventHandler);
                    socialModuleEnabledForUserFlag = true;
                    logger.Info("Social module is enabled for current user!");
                    // The profile is marked as the player's own here; the later profile updates
                    // pass false.
                    ownPlayer = i_response.PlayerProfile != null ? convertPlayerProfileROToUserModel(i_response.PlayerProfile, true) : null;
                },
                i_error =>
                {
                    EventDispatcher.RemoveEventListener("ggevent-gbs-auth-success", gbsAuthenticatedEventHandler);
                    socialModuleEnabledForUserFlag = false;
                    logger.Info("Social module is not enabled properly for current user! Please disable features...");
                    ownPlayer = null;
                }
            ));
        }

        /// <summary>
        /// Returns whether the Social Module has been enabled for the current player.
        /// </summary>
        /// <returns>True if the social module has been enabled for the current player.</returns>
        public bool IsSocialModuleEnabled()
        {
            return socialModuleEnabledForUserFlag;
        }

        #endregion

        #region USER_MODEL_FUNCTIONS

        /// <summary>
        /// Returns the UserModel of the current player.
        /// <para>WARNING: User can modify the Profile of a player, replacing the SourceType with a Default.</para>
        /// </summary>
        /// <returns></returns>
        public GGUserModel GetMyUserModel()
        {
            return ownPlayer;
        }

        /// <summary>
        /// Returns whether the current player has set their camp name.
        /// </summary>
        /// <returns>True if camp profile has been set, false otherwise.</returns>
        public bool HasCampProfileBeenSet()
        {
            // Returns false while ownPlayer is null, that is, before the social module is enabled.
            return ownPlayer != null && !string.IsNullOrEmpty(ownPlayer.CampName);  
        }

        /// <summary>
        /// Sets the game related stats for the current player on the Game Backend and saves the copy locally 
        /// as returned from the Game Backend.
        /// Use this method when the player's game related stats changes and you want to save them on the Game Backend.
        /// </summary>
        /// <param name="i_dragonPower">Player's dragon power.</param>
        /// <param name="i_starCount">Player's star count.</param>
        /// <param name="i_score">Player's score.</param>
        /// <param name="i_dragonsDiscovered">Player's dragon discovered count.</param>
        /// <param name="i_bestLevelId">Player's best level Id i.e. furthest he reached in the game.</param>
        /// <param name="i_successCallback">Callback action triggered when operation is successful</param>
        /// <param name="i_errorCallback">Callback action triggered when operation fails</param>
        public void SetUserStats(int i_dragonPower,
            int i_starCount,
            int i_score,
            int i_dragonsDiscovered,
            string i_bestLevelId,
            Action i_successCallback,
            Action i_errorCallback)
        {
            var request = new UpdatePlayerMetaProfileRequest(
                new PlayerMetaProfileRO(i_starCount, i_dragonPower, i_score, i_dragonsDiscovered, i_bestLevelId),
                i_response =>
                {
                    // Replaces ownPlayer with a new model, so gift recipients collected so far are
                    // lost, since the converter starts an empty list.
                    ownPlayer = convertPlayerProfileROToUserModel(i_response.PlayerProfile, false);

                    if (i_successCallback != null)
                        i_successCallback();
                },
                i_error =>
                {
                    if (i_errorCallback != null)
                        i_errorCallback();
                });

            GameBackend.GameBackend.MDSocialModule.UpdatePlayerMetaProfile(request);
        }

        /// <summary>
        /// Sets the Camp Profile info for current player on the Game Backend and saves the copy locally as returned
        /// from the Game Backend.
        /// </summary>
        /// <param name="i_campName">Name of the camp for the player.</param>
        /// <param name="i_profilePicUrl">Url to the profile picture.</param>
        /// <param name="i_successCallback">Callback action triggered when operation is successful</param>
        /// <param name="i_errorCallback">Callback action triggered when operation fails</param>
        public void SetProfileInfo(string i_campName,
            string i_profilePicUrl,
            Action i_successCallback,
            Action i_errorCallback)
        {
            var request = new UpdatePlayerProfileCampDataRequest(i_campName, i_profilePicUrl,
                i_response =>
                {
                    ownPlayer = convertPlayerProfileROToUserModel(i_response.PlayerProfile, false);

                    if (i_successCallback != null)
                        i_successCallback();
                },
                i_error =>
                {
                    if (i_errorCallback != null)
                        i_errorCallback();
                });

            GameBackend.GameBackend.MDSocialModule.UpdatePlayerProfileCampData(request);
        }

        #endregion

        #region FRIEND_LIST_FUNCTIONS

        /// <summary>
        /// Fetches the current player's friend lists from the Game Backend and saves a copy locally.
        /// </summary>
        /// <param name="i_successCallback">
        /// Callback action triggered when operation is successful.
        /// The Active Friend List is first parameter, Hidden Friend List is second and Blocked users list is last.
        /// </param>
        /// <param name="i_errorCallback">Callback action triggered when operation fails</param>
        public void GetFriendLists(Action<List<GGUserModel>, List<GGUserModel>, List<GGUserModel>> i_successCallback, Action i_errorCallback)
        {
            // The three flags request the active, hidden and blocked lists all at once.
            var request = new GetFriendListsRequest(true, true, true,
            i_response =>
            {
                // The converters return null, not an empty list, when the backend list is missing
                // or empty.
                var activeFriendsList = convertFriendPlayerProfileListROToUserModelList(i_response.ActiveFriendsList);
                var hiddenFriendsList = convertFriendPlayerProfileListROToUserModelList(i_response.HiddenFriendsList);
                var blockedPlayersList = convertFriendPlayerProfileListROToUserModelList(i_response.BlockedPlayersList);

                // The cache holds copies, but the callback receives the lists that may be null, so
                // callers must check for null.
                activeFriendsListLocalCopy = activeFriendsList != null ? new List<GGUserModel>(activeFriendsList) : new List<GGUserModel>();
                hiddenFriendsListLocalCopy = hiddenFriendsList != null ? new List<GGUserModel>(hiddenFriendsList) : new List<GGUserModel>();
                blockedPlayersListLocalCopy = blockedPlayersList != null ? new List<GGUserModel>(blockedPlayersList) : new List<GGUserModel>();

                i_successCallback(activeFriendsList, hiddenFriendsList, blockedPlayersList);
            },
            i_error =>
            {
                i_errorCallback();
            });

            GameBackend.GameBackend.MDSocialModule.GetFriendLists(request);
        }

        #endregion
        
        #region GET_GIFT_LISTS_FUNCTIONS
		
        /// <summary>
        /// Gets the current player's sent gift requests and received gift requests from the Game Backend and the
        /// requests it's for.
        /// </summary>
        /// <param name="i_successCallback">Callback action triggered when operation is successful.</param>
        /// <param name="i_errorCallback">Callback action triggered when operation fails</param>
        public void GetGiftRequestLists(Action<List<GGGiftRequestModel>, List<GGGiftRequestModel>> i_successCallback, Action i_errorCallback,
            bool i_fetchReceivedGiftsListFlag = true, bool i_fetchSentGiftsListFlag = true)
        {
            var request = new GetGiftListsRequest(i_fetchReceivedGiftsListFlag, i_fetchSentGiftsListFlag,
                response =>
                {
                    // Both lists may be null when empty. The callback takes received first and
                    // sent second, the reverse of the order built here.
                    var sentGiftsList = convertGiftRequestROListToGGGiftRequestModelList(response.SentGiftsList, GetMyUserModel());
                    var receivedGiftsList = convertGiftRequestROListToGGGiftRequestModelList(response.ReceivedGiftsList, GetMyUserModel());

                    i_successCallback(receivedGiftsList, sentGiftsList);
                },
                i_error =>
                {
                    i_errorCallback();
                });

            GameBackend.GameBackend.MDSocialModule.GetGiftLists(request);
        }

        #endregion
        
        #region GET_FRIEND_REQUESTS_FUNCTIONS

        /// <summary>
        /// Gets the current player's sent friend requests and received friend requests from the Game Backend and the
        /// requests it's for.
        /// </summary>
        /// <param name="i_successCallback">Callback action triggered when operation is successful.</param>
        /// <param name="i_errorCallback">Callback action triggered when operation fails</param>
        public void GetFriendsRequestsList(Action<List<GGFriendRequestModel>> i_successCallback, Action i_errorCallback)
        {
            var request = new GetFriendRequestsRequest(
                i_response =>
                {
                    // The list is null when there are no requests, and the recipient is ownPlayer,
                    // which may itself be null.
                    var requestsList = convertActiveFriendRequestROListToGGFriendRequestModelList(i_response.ActiveFriendRequestsList, GetMyUserModel());
                    i_successCallback(requestsList);
                },
                i_error =>
                {
                    i_errorCallback();
                });

            GameBackend.GameBackend.MDSocialModule.GetFriendRequests(request);
        }

        #endregion
        
        #region GIFTING_FUNCTIONS
        public int GetNumberOfGiftsLeftToSend()
        {
            // Runs the reset check first, so a cooldown that has ended shows the full allowance
            // again.
            CheckForEndOfCooldown();
            return _numberOfGiftsLeftToSend;
        }
        
        public void CheckForEndOfCooldown()
        {
            // Resets only once the allowance is used up and the reset time has passed. This throws
            // if ownPlayer is null.
            if (_numberOfGiftsLeftToSend <= 0 && !IsGiftingInCooldown())
            {
                _giftsSent = 0;
                ownPlayer.GiftRecipients.Clear();
            }
        }

        /// <summary>
        /// Sends a gift from the current player to the specified player.
        /// </summary>
        /// <param name="user">User the request is for</param>
        /// <param name="i_successCallback">Callback action triggered when operation is successful</param>
        /// <param name="i_errorCallback">Callback action triggered when operation fails</param>
        public void SendGiftToUser(GGUserModel user, GGGiftModel i_gift, Action i_successCallback, Action i_errorCallback)
        {
            // Once the limit is reached nothing is sent, and the error callback is called.
            if(_numberOfGiftsLeftToSend <= 0)
            {
                i_errorCallback();
                return;
            }

            var request = new SendGiftRequest(i_gift.PlayerId, i_gift.GiftId,
                i_response =>
                {
                    ownPlayer.GiftRecipients.Add(user);
                    // The count goes up only after the server confirms, so failed sends do not use
                    // up the allowance.
                    _giftsSent++;
                    if (_numberOfGiftsLeftToSend == 0)
                    {
                        StartGiftingCooldown();
                    }
                    i_successCallback();
                },
                i_error =>
                {
                    i_errorCallback();
                });

            GameBackend.GameBackend.MDSocialModule.SendGift(request);
        }

        public void RespondGiftRequest(GGGiftModel i_gift, int i_responseType, Action<string, int> i_successCallback, Action i_errorCallback)
        {
            var request = new RespondGiftRequestRequest(
                i_gift.GiftRequestKey,
                i_responseType,
                i_response =>
                {
                    i_successCallback(i_response.GiftKey, i_response.ResponseType);
                },
                i_error =>
                {
                    i_errorCallback();
                });

            GameBackend.GameBackend.MDSocialModule.RespondGiftRequest(request);
        }

        private void StartGiftingCooldown()
        {
            _giftsSent++;
            // The deadline is set in server time, one day ahead, to match the comparison in
            // TimeUntilGiftingCooldownEnds.
            _timeStampOfGiftReset = DateTime.UtcNow.AddSeconds(GGServices.GetTimerService().RemoteLocalTimeDelta).AddDays(1);
        }

        public bool IsGiftingInCooldown()
        {
            return this.TimeUntilGiftingCooldownEnds() > TimeSpan.Zero;
        }

        /// <summary>
        /// Get the formatted text of the reset timer for use on the gifting page
        /// </summary>
        /// <returns>Localized formatted text of the reset timer</returns>
        public string GetFormattedGiftCooldown()
        {
            float remainingTimeInSeconds = (float)TimeUntilGiftingCooldownEnds().TotalSeconds;
            // After the cooldown ends the remaining seconds are negative, and that negative value
            // is passed to the display formatter.
            return string.Format(ScriptLocalization.Script.Event_Camp_Side_Button_Before, "\n" + Timer.GetDisplayString(remainingTimeInSeconds, false));
        }

        private TimeSpan TimeUntilGiftingCooldownEnds()
        {
            DateTime timeNow = DateTime.UtcNow;
            // The shift to server time keeps cooldowns consistent when the device clock is wrong.
            timeNow = timeNow.AddSeconds(GGServices.GetTimerService().RemoteLocalTimeDelta);
            return _timeStampOfGiftReset - timeNow;
        }

        #endregion

        #region INVITE_FRIEND
        public void InviteFriend(GGUserModel i_toUser, string i_friendSource, Action<GGFriendRequestModel> i_successCallback, Action i_errorCallback)
        {
            var request = new SendFriendRequestRequest(i_toUser.PlayerID, i_friendSource,
                i_response =>
                {
                    // The model can be null if the response holds no request data. The sender is
                    // ownPlayer, which may also be null.
                    i_successCallback(convertFriendRequestROToGGFriendRequestModel(i_response.SendFriendRequest, GetMyUserModel(), i_toUser));
                },
                i_error =>
                {
                    i_errorCallback();
                });

            GameBackend.GameBackend.MDSocialModule.SendFriendRequest(request);
        }
        #endregion

        #region RESPOND_FRIEND_REQUEST
        public void RespondFriendRequest(GGFriendRequestModel i_friendRequest, int i_responseType, Action<string> i_successCallback, Action i_errorCallback)
        {
            var request = new RespondFriendRequestRequest(
                i_friendRequest.RequestKey,
                i_responseType,
                i_response => // Success
                {
                    i_successCallback(i_response.RequestKey);
                },
                i_error => // Error
                {
                    i_errorCallback();
                });

            GameBackend.GameBackend.MDSocialModule.RespondFriendRequest(request);
        }
        #endregion

        #region FIND_FRIENDS

        /// <summary>
        /// Returns the time until the find friends cooldown ends.
        /// </summary>
        /// <returns>Formatted text of the time remaining until the find friends cooldown ends</returns>
        public string GetFormattedFindFriendsCooldown()
        {
            // No clamp is applied, so after expiry a negative TimeSpan is passed to the formatter.
            return GGEventDefinition.FormatTimeSpan(GetTimeUntilFindFriendsCooldownEnds());
        }

        private TimeSpan GetTimeUntilFindFriendsCooldownEnds()
        {
            DateTime timeNow = DateTime.UtcNow;
            timeNow = timeNow.AddSeconds(GGServices.GetTimerService().RemoteLocalTimeDelta);
            return _timestampOfFindFriendsReset - timeNow;
        }

        #endregion
        #region REQUEST_DATA
        public void GetUserByTag(string i_tag, Action<GGUserModel> i_successCallback, Action i_errorCallback)
        {
            var request = new GetPlayerProfileByTagGBSRequest(i_tag,
                    i_response =>
                    {
                        // When no profile is found, the error callback is called.
                        if (i_response.PlayerProfile != null)
                        {
                            GGUserModel playerProfile = convertPlayerProfileROToUserModel(i_response.PlayerProfile, false);
						    i_successCallback(playerProfile);
                        }
                        else
                        {
                            i_errorCallback();
                        }
                    },
                    i_error =>
                    {
                        i_errorCallback();
                    });

            GameBackend.GameBackend.MDSocialModule.GetPlayerProfileByTag(request);
        }
        #endregion

        public void VisitCamp(GGUserModel i_user, Action i_successCallback, Action i_errorCallback)
        {
            if (i_user != null)
            {
                var request = new GetPlayerCampDataRequest(i_user.PlayerID,
                i_response =>
                {
                    string homeSaveData = i_response.PlayerHomeSaveData;
                    string monsterSaveData = i_response.PlayerMonstersSaveData;

                    GGFriendCamp friendCamp = new GGFriendCamp(homeSaveData, monsterSaveData);
                    // The friend's camp is loaded before the success callback is called.
                    Game.Instance.LoadFriendCamp(i_user, friendCamp);

                    i_successCallback();
                },
                i_error =>
                {
                    i_errorCallback();
                });

                GameBackend.GameBackend.MDSocialModule.GetPlayerCampData(request);
            }
            else
            {
                i_errorCallback();
            }
        }

        #region SOCIAL_DRAGONS_PROGRESS_FUNCTIONS

        public int GetSocialInvitesSent()
        {
            return _numberOfInvitesSent; 
        }

        public void SocialInviteSent()
        {
            // While the cooldown runs, further invites are ignored and do not count toward the
            // reward.
            if (this.IsSocialInviteInCooldown())
                return;

            DateTime timeNow = DateTime.UtcNow;
            timeNow = timeNow.AddSeconds(GGServices.GetTimerService().RemoteLocalTimeDelta);
            // The window is 23 hours in server time, so at most one invite counts per window.
            _timestampOfInviteReset = timeNow.AddHours(23);

            _numberOfInvitesSent++;
        }

        /// <summary>
        /// Returns whether the social gift progress has been reset and resets it
        /// </summary>
        /// <returns>False if the progress has not been reset</returns>
        public bool TryClaimSocialDragon()
        {
            // Four counted invites earn the reward. A successful claim sets the count back to
            // zero, and any extra invites are dropped.
            if (_numberOfInvitesSent >= 4)
            {
                _numberOfInvitesSent = 0;
                return true;
            }
            return false;
        }

        public bool IsSocialInviteInCooldown()
        {
            DateTime timeNow = DateTime.UtcNow;
            timeNow = timeNow.AddSeconds(GGServices.GetTimerService().RemoteLocalTimeDelta);
            return _timestampOfInviteReset > timeNow;
        }

        public string GetFormattedInviteCooldown()
        {
            DateTime timeNow = DateTime.UtcNow;
            timeNow = timeNow.AddSeconds(GGServices.GetTimerService().RemoteLocalTimeDelta);
            // This is negative once the cooldown has ended; callers should check
            // IsSocialInviteInCooldown first.
            return string.Format(ScriptLocalization.Script.Friend_Social_Dragon_Come_Back, GGEventDefinition.FormatTimeSpan(_timestampOfInviteReset - timeNow));
        }
        #endregion

        /// <summary>
        /// Returns a fixed placeholder profile picture for a friend.
        /// </summary>
        /// <returns>URL to the picure.</returns>
        public string GetFacebookProfileUrl()
        {
            return "https://profile-pictures.example/placeholder_profile_picture.jpg";
        }

        #region ADMIN_ACTIONS

        /// <summary>
        /// Checks whether a user has been sent a gift by the current player
        /// </summary>
        /// <param name="user">User being checked for whether a gift has been sent</param>
        /// <returns>True if a request has be sent to user, false otherwise</returns>
        public bool HasUserBeenSentGift(GGUserModel user)
        {
            // Matches by reference unless GGUserModel overrides equality. Throws if ownPlayer is
            // null.
            return ownPlayer.GiftRecipients.Contains(user);
        }

        /// <summary>
        /// Checks whether a user has been sent an invite by the current player
        /// </summary>
        /// <param name="user">User being checked for whether an invite has been sent</param>
        /// <returns>True if an invite has be sent to user, false otherwise</returns>
        public bool HasInviteBeenSent(GGUserModel user)
        {
            return false;
        }

        /// <summary>
        /// Blocks the specified user
        /// </summary>
        /// <param name="i_userModel">The player to block</param>
        /// <param name="i_successCallback">Callback action triggered when operation is successful</param>
        /// <param name="i_errorCallback">Callback action triggered when operation fails</param>
        public void BlockPlayer(GGUserModel i_userModel, Action i_successCallback, Action i_errorCallback)
        {
            if(i_userModel != null)
            {
                GameBackend.GameBackend.MDSocialModule.BlockPlayer(new BlockPlayerRequest(i_userModel.PlayerID,
                    response =>
                    {
                        i_successCallback();
                    },
                    i_error =>
                    {
                        i_errorCallback();
                    }));
            }
            else
            {
                i_errorCallback();
            }
        }

        /// <summary>
        /// Unblocks the specified user
        /// </summary>
        /// <param name="i_userModel">The player to unblock</param>
        /// <param name="i_successCallback">Callback action triggered when operation is successful</param>
        /// <param name="i_errorCallback">Callback action triggered when operation fails</param>
        public void UnblockPlayer(GGUserModel i_userModel, Action i_successCallback, Action i_errorCallback)
        {
            if(i_userModel != null)
            {
                GameBackend.GameBackend.MDSocialModule.UnblockPlayer(new UnblockPlayerRequest(i_userModel.PlayerID,
                    response =>
                    {
                        i_successCallback();
                    },
                    i_error =>
                    {
                        i_errorCallback();
                    }));
            }
            else
            {
                i_errorCallback();
            }
        }

        #endregion
        
        public void GetFindFriendsList(int i_count, Action<List<GGUserModel>> i_successCallback, Action i_errorCallback)
        {
            GameBackend.GameBackend.MDSocialModule.GetRandomFriendSuggestions(new GetRandomFriendSuggestionsRequest(i_count,
                i_response =>
                {
                    // Returns null, not an empty list, when there are no suggestions.
                    List<GGUserModel> users = convertPlayerProfileROListToUserModelList(i_response.RandomFriendSuggestions);
                    i_successCallback(users);
                },
                i_error =>
                {
                    i_errorCallback();
                }));
        }

        public void SetUserShowHideStatus(GGUserModel user, bool isHidden)
        {
            // stub for future iterations
        }

        public bool IsUserHidden(GGUserModel user)
        {
            return false; // stub for future iterations
        }

        #region HELPER_METHODS
        
        /// <summary>
        /// Returns a list of the specified list length with user information generated on a random basis
        /// </summary>
        /// <param name="listLength"> Length of the list </param>
        /// <returns> List User Models with user information generated randomly </returns>
        private List<GGUserModel> GetRandomListOfUsers(int listLength = 20)
        {
            List<GGUserModel> users = new List<GGUserModel>(listLength);
            for (int i = 0; i < listLength; ++i)
            {
                users.Add(GenerateRandomUser());
            }
            return users;
        }

        private GGUserModel GenerateRandomUser()
        {
            // Six digits zero-padded, for example 42 becomes "user000042". The upper bound is
            // exclusive, so the range is 0 to 999998.
            string fakeUser = ("user" + UnityEngine.Random.Range(0, 999999).ToString("D6"));

            string profilePic = string.Empty;

            // About one generated user in ten gets the placeholder URL.
            if (UnityEngine.Random.value < 0.1f)
            {
                profilePic = GetFacebookProfileUrl();
            }
            else
            {
                // Unity's int Range excludes the maximum, so this gives pictures 1 to 8.
                profilePic = string.Format("Profile_picture_{0}", UnityEngine.Random.Range(1, 9));
            }

            string[] levelIds = { "Level_Start_1", "Level_Start_2", "Level_Start_3", "Level_Start_4",
                "Level_Grasslands_1", "Level_Grasslands_2", "Level_Grasslands_3", "Level_Grasslands_4", "Level_Grasslands_5" };

            return new GGUserModel(Guid.NewGuid().ToString(), fakeUser, fakeUser,
                "Camp " + fakeUser, 
                profilePic,
                UnityEngine.Random.Range(1, 3000), UnityEngine.Random.Range(5, 40), UnityEngine.Random.Range(500, 1000000),
                UnityEngine.Random.Range(1, 40), new List<GGUserModel>(), levelIds[UnityEngine.Random.Range(0, levelIds.Length)], 0, false);
        }
        #endregion

        #region CONVERTER_METHODS

        private static GGUserModel convertPlayerProfileROToUserModel(PlayerProfileRO i_playerProfileRO, bool i_isOwnProfile = false)
        {
            GGUserModel ret = null;

            if (i_playerProfileRO != null)
            {
                ret = new GGUserModel(
                    i_playerProfileRO.GGClientID,
                    i_playerProfileRO.PlayerTag,
                    i_playerProfileRO.PlayerName,
                    i_playerProfileRO.CampName,
                    i_playerProfileRO.ProfilePictureURL,
                    i_playerProfileRO.MetaProfile.DragonPower,
                    i_playerProfileRO.MetaProfile.DragonsDiscovered,
                    i_playerProfileRO.MetaProfile.Score,
                    i_playerProfileRO.MetaProfile.StarCount,
                    new List<GGUserModel>(),
                    i_playerProfileRO.MetaProfile.BestLevelId,
                    i_playerProfileRO.ProfileType,
                    i_isOwnProfile);
            }

            return ret;
        }

        private static List<GGUserModel> convertPlayerProfileROListToUserModelList(List<PlayerProfileRO> i_playerProfileROList)
        {
            List<GGUserModel> ret = null;

            if (i_playerProfileROList != null && i_playerProfileROList.Count > 0)
            {
                ret = new List<GGUserModel>();
                foreach (PlayerProfileRO playerProfileRO in i_playerProfileROList)
                {
                    GGUserModel userModel = convertPlayerProfileROToUserModel(playerProfileRO, false);
                    ret.Add(userModel);
                }
            }

            return ret;
        }

        private static List<GGUserModel> convertFriendPlayerProfileListROToUserModelList(List<FriendPlayerProfileRO> i_playerProfileROList)
        {
            List<GGUserModel> ret = null;

            if (i_playerProfileROList != null && i_playerProfileROList.Count > 0)
            {
                ret = new List<GGUserModel>();
                foreach (FriendPlayerProfileRO playerProfileRO in i_playerProfileROList)
                {
                    // Entries without profile data are skipped, so the result can be shorter than
                    // the input.
                    if (playerProfileRO.ProfileData != null)
                    {
                        GGUserModel userModel = convertPlayerProfileROToUserModel(playerProfileRO.ProfileData, false);
                        userModel.FriendSource = playerProfileRO.Source;
                        userModel.Status = playerProfileRO.Status;
                        ret.Add(userModel);
                    }
                }
            }

            return ret;
        }

        private static GGFriendRequestModel convertFriendRequestROToGGFriendRequestModel(SendFriendRequestRO i_sendFriendRequestRO, GGUserModel i_from, GGUserModel i_to)
        {
            GGFriendRequestModel ret = null;

            if (i_sendFriendRequestRO != null)
            {
                ret = new GGFriendRequestModel(i_from, i_to
                    , i_sendFriendRequestRO.RequestKey
                    , i_sendFriendRequestRO.Source
                    , i_sendFriendRequestRO.Status);
            }

            return ret;
        }

        private static GGGiftRequestModel convertGiftRequestROToGGGiftRequestModel(GiftRequestRO i_giftRequestRO, GGUserModel i_ownUser)
        {
            GGGiftRequestModel ret = null;

            if (i_giftRequestRO != null)
            {
                ret = new GGGiftRequestModel(
                    convertPlayerProfileROToUserModel(i_giftRequestRO.ParticipantPlayerProfile),
                    i_ownUser,
                    i_giftRequestRO.RequestKey,
                    i_giftRequestRO.GiftID
                );
            }

            return ret;
        }

        private static List<GGGiftRequestModel> convertGiftRequestROListToGGGiftRequestModelList(List<GiftRequestRO> i_giftRequestROList, GGUserModel i_ownUser)
        {
            List<GGGiftRequestModel> ret = null;

            if (i_giftRequestROList != null && i_giftRequestROList.Count > 0)
            {
                ret = new List<GGGiftRequestModel>();
                foreach (GiftRequestRO giftRequestRO in i_giftRequestROList)
                {
                    // Null entries give null items in the list, not skipped ones.
                    ret.Add(convertGiftRequestROToGGGiftRequestModel(giftRequestRO, i_ownUser));
                }
            }

            return ret;
        }

        private static GGFriendRequestModel convertActiveFriendRequestROToGGFriendRequestModel(ActiveFriendRequestRO i_activeFriendRequestRO, GGUserModel i_ownUser)
        {
            GGFriendRequestModel ret = null;

            if (i_activeFriendRequestRO != null)
            {
                ret = new GGFriendRequestModel(
                    convertPlayerProfileROToUserModel(i_activeFriendRequestRO.RequesterPlayerProfile),
                    i_ownUser, i_activeFriendRequestRO.RequestKey, i_activeFriendRequestRO.FriendSource, i_activeFriendRequestRO.RequestStatus);
            }

            return ret;
        }

        private static List<GGFriendRequestModel> convertActiveFriendRequestROListToGGFriendRequestModelList(List<ActiveFriendRequestRO> i_activeFriendRequestROList, GGUserModel i_ownUser)
        {
            List<GGFriendRequestModel> ret = null;

            if (i_activeFriendRequestROList != null && i_activeFriendRequestROList.Count > 0)
            {
                ret = new List<GGFriendRequestModel>();
                foreach (ActiveFriendRequestRO activeFriendRequestRO in i_activeFriendRequestROList)
                {
                    // Null entries are kept as null items, as in the gift list converter.
                    ret.Add(convertActiveFriendRequestROToGGFriendRequestModel(activeFriendRequestRO, i_ownUser));
                }
            }

            return ret;
        }

        #endregion CONVERTER_METHODS
    }
}
