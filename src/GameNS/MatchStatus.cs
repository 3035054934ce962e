/*
 * Serializable match snapshot filled by MatchStatusHandle.SnapStatus: the 64 board strings from
 * GetStatus, the repetition history, move count, white player's index and each player's seconds,
 * each tagged with a short SfsConvert key.
 */
using System.Collections.Generic;
using CoreNS;
using UnityEngine;

namespace GameNS
{
    public class MatchStatus : MatchStatusBase
    {
        #region Attributes

        [SfsConvert("s")]
        public List<string> status { get; set; }
		[SfsConvert("l")]
        public List<string> lastStatus { get; set; }
		[SfsConvert("m")]
        public int moves { get; set; }
		[SfsConvert("w")]
        public int whitePlayerIndex { get; set; }
		[SfsConvert("s0")]
        public int seconds0 { get; set; }
		[SfsConvert("s1")]
        public int seconds1 { get; set; }

        #endregion
    }
}
