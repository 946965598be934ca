/*
 * Deep-link payload for a club that adds a club name to the code and redirect data kept by the
 * base class. It is built either directly or from a parsed query dictionary, and it writes the
 * name back under the same key when the property map is built.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class DLinkClub : DLinkData
    {
        /// <summary>
        /// 딥링크에서 클럽명 추출하기 위한 key 값
        /// </summary>
        public static string PropertyNameName => "name";
        /// <summary>
        /// Empty by default, so a dictionary without the name key yields an empty name rather than
        /// null.
        /// </summary>
        private string _name = string.Empty;

        /// <summary>
        /// The item type is left out of JSON output.
        /// </summary>
        [JsonIgnore]
        public override string ItemType => "club";

        /// <summary>
        /// 클럽 이름
        /// </summary>
        public string name
        {
            get => this._name;
            // The setter is private, so only the constructors assign the name.
            private set => this._name = value;
        }

        public DLinkClub(string _name, string _code, string _nextRedirectUrl) : base(_code, _nextRedirectUrl)
        {
            this.name = _name;
        }

        public DLinkClub(Dictionary<string, string> dictionary_)
          : base(dictionary_)
        {
            if (dictionary_.TryGetValue(PropertyNameName, out var clubName))
            {
                this.name = clubName;
            }
        }

        protected override QueryBuilder BuildPropertyMap()
        {
            // The name argument is appended after the arguments added by the base class.
            return base.BuildPropertyMap().AddArgument(PropertyNameName, name);
        }

        public static string GetPopupName() => "BuyInPopup";
        public static string GetWinningsKey() => "winnings";
        public static string GetDefaultCode() => "N0";
    }
}
