/*
 * Scrolls one reel column of three symbol sprites for the mini slot machine. InitFromParent places
 * the symbols and gives them their first icons, Spin starts the scroll, and StopSpin supplies the
 * result line and a stop delay that grows with the column. FixedUpdate moves the symbols each tick
 * and wraps them to the top. Once a stop is under way it gives wrapped symbols their final icons,
 * then calls MiniSlots.ColumnFinished once per spin.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

using CoreNS;

namespace CoreNS {
public class ColumnMiniSlots : View
{
    private int index;
    public SymbolMiniSlots[] symbols;
    bool spinEnabled = false;
    private List<int> line = new List<int>();
    int pxLeft;
    private MiniSlots miniSlots;

    const int PX_LEFT_LIMIT = 10;
    const float SPEED = 30f;
    const float LIMIT = 130;
    const float DISTANCE = 90f;
    /// <summary>
    /// Starts true, so FixedUpdate does nothing until Spin clears it. It is set again just before
    /// ColumnFinished, so the parent is told only once.
    /// </summary>
    private bool parentNotified = true;

    public ColumnMiniSlots()
    {
    }

    public void InitFromParent(int _index, List<int> initValuesList, MiniSlots _miniSlots)
    {
        index = _index;
        miniSlots = _miniSlots;

        MySprite.setY(symbols[0], DISTANCE);
        MySprite.setY(symbols[1], 0);
        MySprite.setY(symbols[2], DISTANCE * -1);

        List<int> values = new List<int>();
        // initValuesList is read as three rows of three: index is the middle row, index+3 the top
        // row and index+6 the bottom row, matching the Y order set above.
        values.Add(initValuesList[index + 3]);
        values.Add(initValuesList[index]);
        values.Add(initValuesList[index + 6]);

        for (int i = 0 ; i < symbols.Length ; i++)
        {
            symbols[i].InitFromParent(index, i, values[i]);
        }
    }

    private void FixedUpdate()
    {
        if (parentNotified)
        {
            return;
        }

        // Symbols move in 30-unit steps from 90, 0 and -90, so one of them reaches 0 every third
        // tick. This keeps the column moving until pxLeft runs out and a symbol sits within 0.5 of
        // the centre.
        bool pxLeftSet = pxLeft > 0 || 
            (Mathf.Abs(MySprite.getY(symbols[0])) > 0.5f && 
            Mathf.Abs(MySprite.getY(symbols[1])) > 0.5f && 
            Mathf.Abs(MySprite.getY(symbols[2])) > 0.5f);

        int totalBlurred = 0;
        foreach (SymbolMiniSlots v in symbols) {
            if (v.IsBlurred()) {
                ++totalBlurred;
            }
        }

        if (spinEnabled || pxLeftSet || totalBlurred > 0) {
           foreach (SymbolMiniSlots v in symbols)
            {
                float newY = MySprite.getY(v) - SPEED;

                // Wraps the symbol up by three row gaps (270), e.g. -150 becomes 120.
                if (newY < -LIMIT)
                {
                    newY += DISTANCE * 3;
                    int partNumber = -1;
                    bool animated = true;

                    // Once the stop delay is spent, wrapped symbols take fixed icons from line
                    // instead of random animated ones. The row chosen depends on how many symbols
                    // still report IsBlurred.
                    if (!spinEnabled && pxLeft <= 0)
                    {
                        if (totalBlurred == 2) {
                            partNumber = line[index];
                        } else if (totalBlurred == 1) {
                            partNumber = line[index + 3];
                        } else {
                            partNumber = line[index + 6];
                        }
                        animated = false;
                    }

                    v.SetRandomIcon(
                        animated, 
                        partNumber
                    );
                }

                MySprite.setY(v, newY);
            }
 
            if (!spinEnabled)
            {
                pxLeft--;
            }
        } else {
            if (!parentNotified)
            {
                parentNotified = true;
                miniSlots.ColumnFinished();
            }
        }
    }

    public void Spin()
    {
        spinEnabled = true;
        parentNotified = false;
    }

    public void StopSpin(string type, List<int> _line)
    {
        line = _line;
        // Staggers the stops, e.g. column 2 keeps scrolling 20 more ticks before final icons are
        // placed.
        pxLeft = ColumnMiniSlots.PX_LEFT_LIMIT * index;
        spinEnabled = false;
    }
}
}
