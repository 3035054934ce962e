/*
 * Maps a payline number to the symbols it crosses on a five-column grid. GetLineCellIndex gives
 * one row for each column of the line, and ExtractLineSymbols reads the symbol at each of those
 * cells from a spin result. SlotsPrizeCalculator and SlotsPrizeAnimator both read this same table,
 * so a line covers the same cells when prizes are computed and when they are animated.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CoreNS
{
    public class SlotsLineExtractor
    {
        /// <summary>
        /// Returns five symbols ordered by column, 0 to 4. The line must be 1 to 30, or
        /// GetLineCellIndex throws.
        /// </summary>
        public List<SlotsSymbol> ExtractLineSymbols(int line, SlotsSpinResult result)
        {
            List<int> cells = GetLineCellIndex(line);

            List<SlotsSymbol> lineItems = new List<SlotsSymbol>();

            for (var column = 0; column < 5; column++)
            {
                SlotsSymbol item = result.FindSymbol(column, cells[column]);

                // 0 row => first row must be first item in the list
                lineItems.Add(item);
            }

            return lineItems;
        }

        public List<int> GetLineCellIndex(int line)
        {
            // Thirty lines, each giving a row from 0 to 2 for every column; the table is rebuilt
            // on every call.
            List<List<int>> cellIndex = new List<List<int>>()
            {
                new List<int>() { 1, 1, 1, 1, 1 },
                new List<int>() { 2, 2, 2, 2, 2 },
                new List<int>() { 0, 0, 0, 0, 0 },
                new List<int>() { 2, 1, 0, 1, 2 },
                new List<int>() { 0, 1, 2, 1, 0 },
                new List<int>() { 1, 2, 2, 2, 1 },
                new List<int>() { 1, 0, 0, 0, 1 },
                new List<int>() { 2, 2, 1, 0, 0 },
                new List<int>() { 0, 0, 1, 2, 2 },
                new List<int>() { 1, 0, 1, 2, 1 },
                new List<int>() { 1, 2, 1, 0, 1 },
                new List<int>() { 2, 1, 1, 1, 2 },
                new List<int>() { 0, 1, 1, 1, 0 },
                new List<int>() { 2, 1, 2, 1, 2 },
                new List<int>() { 0, 1, 0, 1, 0 },
                new List<int>() { 1, 1, 2, 1, 1 },
                new List<int>() { 1, 1, 0, 1, 1 },
                new List<int>() { 2, 2, 0, 2, 2 },
                new List<int>() { 0, 0, 2, 0, 0 },
                new List<int>() { 2, 0, 0, 0, 2 },
                new List<int>() { 1, 2, 2, 2, 0 },
                new List<int>() { 1, 0, 2, 0, 1 },
                new List<int>() { 1, 2, 0, 2, 1 },
                new List<int>() { 2, 0, 2, 0, 2 },
                new List<int>() { 0, 2, 0, 2, 0 },
                new List<int>() { 0, 2, 1, 0, 2 },
                new List<int>() { 2, 0, 1, 2, 0 },
                new List<int>() { 2, 0, 1, 0, 2 },
                new List<int>() { 0, 2, 1, 2, 0 },
                new List<int>() { 0, 1, 2, 2, 1 }
            };

            return cellIndex[line - 1];
        }
    }
}
