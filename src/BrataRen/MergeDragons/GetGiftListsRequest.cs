/*
 * Builds the request for the gift lists, with one flag for received gifts and one for sent gifts.
 * A callback receives the lists as GiftRequestRO entries.
 */
using System;
using System.Collections.Generic;
using BrataRen.Framework.Services.GameBackend;
using Newtonsoft.Json;

namespace BrataRen.MergeDragons
{
    public class GetGiftListsRequest : BaseMDGBSRequest
    {
        /// <summary>
        /// Both flags are serialized as plain booleans and nothing in this class reads them.
        /// </summary>
        [JsonProperty(PropertyName = "fetchReceivedGiftsListFlag")]
        public bool FetchReceivedGiftsListFlag;
        [JsonProperty(PropertyName = "fetchSentGiftsListFlag")]
        public bool FetchSentGiftsListFlag;

        [JsonIgnore]
        public Action<GetGiftListsResponse> SuccessCallback;

        private GetGiftListsRequest() : base(null) { }

        /// <summary>
        /// Stores the flags as given, so both, either or neither list may be asked for.
        /// </summary>
        public GetGiftListsRequest(bool i_fetchReceivedGiftsListFlag, bool i_fetchSentGiftsListFlag,
            Action<GetGiftListsResponse> i_successCallback, Action<GameBackendServiceException> i_errorCallback)
            : base(i_errorCallback)
        {
            FetchReceivedGiftsListFlag = i_fetchReceivedGiftsListFlag;
            FetchSentGiftsListFlag = i_fetchSentGiftsListFlag;
            SuccessCallback = i_successCallback;
        }

        public override bool Validate()
        {
            // The flags are not checked, so a request with both set to false still passes.
            return base.Validate() && null != SuccessCallback;
        }
    }

    /// <summary>
    /// The lists that were asked for; the others stay null.
    /// </summary>
    public class GetGiftListsResponse
    {
        /// <summary>
        /// The JSON keys here are "sentGiftsList" and "receivedGiftsList", which differ from the
        /// flag names in the request.
        /// </summary>
        [JsonProperty(PropertyName = "sentGiftsList")]
        public List<GiftRequestRO> SentGiftsList;
        [JsonProperty(PropertyName = "receivedGiftsList")]
        public List<GiftRequestRO> ReceivedGiftsList;
    }
}
