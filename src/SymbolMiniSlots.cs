/*
 * Shows one reel symbol by naming its sprite symbol-N, with a -blur suffix while blurred.
 * InitFromParent records column, slot and type and draws the symbol; SetRandomIcon swaps in a
 * given or random type; RemoveBlur strips the suffix from whatever sprite is shown.
 */
using System;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class SymbolMiniSlots : View
    {
        private int columnIndex;
        private int symbolIndex;
        private int typeIndex;
        private bool blur;

        public void InitFromParent(int _columnIndex, int _symbolIndex, int _typeIndex)
        {
            columnIndex = _columnIndex;
            symbolIndex = _symbolIndex;
            typeIndex = _typeIndex;
            SetIcon();
        }

        public void SetIcon()
        {
            SetSprite(typeIndex, blur);
        }

        public void SetRandomIcon(bool _blur, int _typeIndex)
        {
            blur = _blur;
            // -1 asks for a random type from 1 to 9; the seed mixes the slot position with the
            // clock ticks.
            if (_typeIndex == -1)
            {
                var index = symbolIndex + columnIndex * 3;
                var random = new Random(index + (int)DateTime.Now.Ticks);
                _typeIndex = random.Next(1, 10);
            }
            SetSprite(_typeIndex, _blur);
        }

        public bool IsBlurred()
        {
            return GetComponent<UISprite>().spriteName.Contains("-blur");
        }

        public void RemoveBlur()
        {
            blur = false;
            // Edits the current name instead of rebuilding it, so the shown type is kept.
            GetComponent<UISprite>().spriteName = GetComponent<UISprite>().spriteName.Replace("-blur", string.Empty);
        }

        private void SetSprite(int _typeIndex, bool _blur)
        {
            // Stored so a later SetIcon redraws this type with the stored blur flag.
            typeIndex = _typeIndex;
            var spritename = string.Empty;
            if (_blur)
            {
                spritename = $"symbol-{typeIndex}-blur";
            }
            else
            {
                spritename = $"symbol-{typeIndex}";
            }
            GetComponent<UISprite>().spriteName = spritename;
        }
    }
}
