/*
 * Lays out a grid of UCCard score cards, one per player, keyed by the strings "1" up to the card
 * count. TotalCards disposes and rebuilds every card through SetCards, while AddupMorePlayers adds
 * or removes cards at the end and keeps the rest. Both reset tblPnlPocketContainer first;
 * AdjustBoardLayout then picks the grid size through GetRowsColumns and SetMaxRC and prepares
 * tblLastRow when the last row is partial. Cards fill the full rows in key order and the remainder
 * goes into tblLastRow, which spans the bottom row. Colour and font arrays are read whenever cards
 * are themed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValteTo
{
    public partial class UCScoreBoard : UserControl
    {
        private int totalCards;
        /// <summary>
        /// maxRC is the column count chosen by SetMaxRC; counts with no case there (0, 1, above 50)
        /// keep the previous value, which starts at 8.
        /// </summary>
        private int maxRC = 8;
        private int maxCC = 7;
        /// <summary>
        /// Cards are keyed by their 1-based position as a string; placement walks keys "1", "2",
        /// ... in order, so the keys need to stay contiguous.
        /// </summary>
        private Dictionary<string, UCCard> cards;
        private Dictionary<string, string> playerNames;
        /// <summary>
        /// In each two-element array index 0 is the gradient start and index 1 the end;
        /// fontFamilyName holds the header font then the score font. Arrays with fewer than two
        /// elements make card theming throw IndexOutOfRangeException.
        /// </summary>
        private Color[] playerNameColor = new Color[] { Color.Gold, Color.Tomato };
        private Color[] scoreColor = new Color[] { Color.Gold, Color.Tomato };
        private string[] fontFamilyName = new string[] { "Arial", "Arial" };

        public UCScoreBoard()
        {
            InitializeComponent();
            // Under Mono a panel in front hides the grid; keep the mirror behind it.
            TpnalMirror.SendToBack();
            cards = new Dictionary<string, UCCard>();
            // tblLastRow is created once and reused by every rebuild; AdjustBoardLayout clears it
            // each time.
            tblLastRow = new TableLayoutPanel();
            playerNames = new Dictionary<string, string>();
        }

        private void UCScoreBoard_Load(object sender, EventArgs e)
        {

        }

        private void SetMaxRC()
        {
            // Picks the number of columns for the card count: 2–4 give 2, 5–10 give 3, 11–16 give
            // 4, 17–30 give 5, 31–46 give 6, 47–49 give 7, and 50 gives 5, making 10 full rows of
            // 5.
            switch (this.totalCards)
            {
                case 2:
                case 3:
                case 4:
                    this.maxRC = 2;
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    this.maxRC = 3;
                    break;
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    this.maxRC = 4;
                    break;
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                    this.maxRC = 5;
                    break;
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                    this.maxRC = 6;
                    break;
                case 47:
                case 48:
                case 49:
                    this.maxRC = 7;
                    break;
                case 50:
                    this.maxRC = 5;
                    break;
            }
        }

        void GetRowsColumns(ref int rows, ref int columns)
        {
            this.SetMaxRC();
            // rows arrives as 1 from AdjustBoardLayout and grows until rows × columns holds every
            // card: 7 cards in 3 columns try 3, 6, then 9, so 3 rows.
            while (this.maxRC * rows < this.totalCards)
                rows++;
            columns = this.maxRC;
        }

        TableLayoutPanel tblLastRow;
        private void AdjustBoardLayout()
        {
            // Callers treat tblLastRow.ColumnStyles.Count > 0 as meaning the last row is partial,
            // so clearing its styles here makes that test reflect only the current count.
            tblLastRow.Controls.Clear();
            tblLastRow.ColumnStyles.Clear();
            tblLastRow.RowStyles.Clear();

            int rows = 1, cols = 1;
            GetRowsColumns(ref rows, ref cols);
            tblPnlPocketContainer.RowCount = rows;
            tblPnlPocketContainer.ColumnCount = cols;
            tblPnlPocketContainer.RowStyles.Clear();
            tblPnlPocketContainer.ColumnStyles.Clear();

            // Rows and columns share the space evenly in percent; 3 rows get 33.33% each.
            for (int i = 0; i < rows; i++)
                tblPnlPocketContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / (float)rows));


            for (int i = 0; i < cols; i++)
                tblPnlPocketContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / (float)cols));


            // setting the last row properties..
            if (this.totalCards % tblPnlPocketContainer.ColumnCount > 0)
            {
                tblLastRow.Controls.Clear();
                tblLastRow.RowCount = 1;
                tblLastRow.ColumnCount = this.totalCards % tblPnlPocketContainer.ColumnCount;
                tblLastRow.RowStyles.Clear();
                tblLastRow.ColumnStyles.Clear();
                tblLastRow.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                for (int i = 0; i < tblLastRow.ColumnCount; i++)
                    tblLastRow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / (float)(tblLastRow.ColumnCount)));
            }
        }

        private string GetCustomPlayerName(string pid)
        {
            // Falls back to "Player " plus the key, so key "3" with no custom name becomes "Player
            // 3".
            if (playerNames.ContainsKey(pid))
                return playerNames[pid];
            else
                return "Player " + pid;
        }

        private void SetCards()
        {
            // Applying Latest Layout..
            this.AdjustBoardLayout();

            // Each new card gets its header name, colours and fonts from the current arrays, then
            // is stored under keys 1 to totalCards.
            int keyTracker = 1;
            for (int i = 0; i < this.totalCards; i++)
            {
                UCCard card = new UCCard();

                card.Header = this.GetCustomPlayerName(keyTracker.ToString());

                card.txtHeader.StartColor = playerNameColor[0];
                card.txtHeader.EndColor = playerNameColor[1];
                card.txtHeader.FontFamilyName = fontFamilyName[0];

                card.txtContent.StartColor = scoreColor[0];
                card.txtContent.EndColor = scoreColor[1];
                card.txtContent.FontFamilyName = fontFamilyName[1];

                card.ValidateChildren();
                card.Dock = DockStyle.Fill;
                cards.Add(keyTracker.ToString(), card);

                keyTracker++;
            }

            // Full rows are filled row by row, left to right, taking keys in order; a missing key
            // leaves its cell empty but still advances currentId. When tblLastRow is in use, the
            // last grid row is skipped here.
            int currentId = 1;
            int fillAdjRow = 0;
            if (tblLastRow.ColumnStyles.Count > 0)
                fillAdjRow = 1;
            for (int i = 0; i < tblPnlPocketContainer.RowCount - fillAdjRow; i++)
            {
                int j = 0;
                while (j < tblPnlPocketContainer.ColumnCount)
                {
                    try
                    {
                        UCCard tmpCard = GetCardById(currentId.ToString());

                        if (tmpCard != null)
                        {
                            tblPnlPocketContainer.Controls.Add(tmpCard, j, i);
                        }
                        currentId++;
                    }
                    catch (Exception)
                    {

                    }
                    j++;
                }
            }

            if (tblLastRow.ColumnStyles.Count > 0)
            {
                // Only cards have been added to the grid so far, so its control count plus one is
                // the first unplaced key: 7 cards in 3 columns place 6, so the last row starts at
                // key 7.
                currentId = tblPnlPocketContainer.Controls.Count + 1;
                UCCard tmpCard = null;
                for (int k = 0; k < tblLastRow.ColumnStyles.Count; k++)
                {
                    tmpCard = GetCardById(currentId.ToString());
                    tblLastRow.Controls.Add(tmpCard, k, 0);
                    tmpCard.Dock = DockStyle.Fill;
                    currentId++;
                }
                // tblLastRow goes into column 0 of the bottom row and spans every column, which
                // lets its own columns divide the full width.
                this.tblPnlPocketContainer.Controls.Add(tblLastRow, 0, tblPnlPocketContainer.RowCount - 1);
                tblLastRow.Dock = DockStyle.Fill;
                tblPnlPocketContainer.SetColumnSpan(tblLastRow, tblPnlPocketContainer.ColumnCount);

            }
        }

        public void AddupMorePlayers(int additionalPlayers)
        {
            // The board is hidden while rebuilding, then shown and invalidated with its children
            // at the end. A positive count keeps existing cards and their scores and appends new
            // ones; zero or a negative count disposes cards from the highest key down. Unlike
            // TotalCards, no cap of 50 is applied.
            this.Visible = false;
            if (additionalPlayers > 0)
            {
                // Clearing the grid removes the cards without disposing them, so the kept cards
                // can be placed again below.
                tblPnlPocketContainer.Controls.Clear();
                tblPnlPocketContainer.ColumnStyles.Clear();
                tblPnlPocketContainer.RowStyles.Clear();



                tblPnlPocketContainer.RowCount = 1;
                tblPnlPocketContainer.ColumnCount = 1;

                // New keys continue from the old total: growing 7 cards by 2 creates keys "8" and
                // "9".
                int keyTracker = totalCards + 1;
                int tempKT = keyTracker;

                totalCards = totalCards + additionalPlayers;
                AdjustBoardLayout();

                for (int i = keyTracker; i <= totalCards; i++)
                {
                    UCCard card = new UCCard();

                    card.Header = this.GetCustomPlayerName(tempKT.ToString());

                    card.txtHeader.StartColor = playerNameColor[0];
                    card.txtHeader.EndColor = playerNameColor[1];
                    card.txtHeader.FontFamilyName = fontFamilyName[0];

                    card.txtContent.StartColor = scoreColor[0];
                    card.txtContent.EndColor = scoreColor[1];
                    card.txtContent.FontFamilyName = fontFamilyName[1];

                    card.ValidateChildren();
                    card.Dock = DockStyle.Fill;
                    cards.Add(tempKT.ToString(), card);

                    tempKT++;
                }

                // Placement repeats SetCards: full rows in key order, then the remainder into
                // tblLastRow.
                int currentId = 1;
                int fillAdjRow = 0;
                if (tblLastRow.ColumnStyles.Count > 0)
                    fillAdjRow = 1;
                for (int i = 0; i < tblPnlPocketContainer.RowCount - fillAdjRow; i++)
                {
                    int j = 0;
                    while (j < tblPnlPocketContainer.ColumnCount)
                    {
                        try
                        {
                            UCCard tmpCard = GetCardById(currentId.ToString());

                            if (tmpCard != null)
                            {
                                tblPnlPocketContainer.Controls.Add(tmpCard, j, i);
                            }
                            currentId++;
                        }
                        catch (Exception)
                        {

                        }
                        j++;
                    }
                }
                if (tblLastRow.ColumnStyles.Count > 0)
                {
                    currentId = tblPnlPocketContainer.Controls.Count + 1;
                    UCCard tmpCard = null;
                    for (int k = 0; k < tblLastRow.ColumnStyles.Count; k++)
                    {
                        tmpCard = GetCardById(currentId.ToString());
                        tblLastRow.Controls.Add(tmpCard, k, 0);
                        tmpCard.Dock = DockStyle.Fill;
                        currentId++;
                    }
                    this.tblPnlPocketContainer.Controls.Add(tblLastRow, 0, tblPnlPocketContainer.RowCount - 1);
                    tblLastRow.Dock = DockStyle.Fill;
                    tblPnlPocketContainer.SetColumnSpan(tblLastRow, tblPnlPocketContainer.ColumnCount);

                }
            }
            else
            {
                tblPnlPocketContainer.Controls.Clear();
                tblPnlPocketContainer.ColumnStyles.Clear();
                tblPnlPocketContainer.RowStyles.Clear();



                tblPnlPocketContainer.RowCount = 1;
                tblPnlPocketContainer.ColumnCount = 1;

                // Removal walks down from the old total: 7 cards with -2 sets totalCards to 5 and
                // the loop runs for 7 and 6, disposing and removing those keys. With 0 the loop
                // does not run and only the layout is rebuilt.
                int keyTracker = totalCards;
                int tempKT = keyTracker;

                totalCards = totalCards + additionalPlayers;
                AdjustBoardLayout();

                for (int i = keyTracker; i >= totalCards + 1; i--)
                {
                    cards[tempKT.ToString()].Dispose();
                    cards.Remove(tempKT.ToString());
                    tempKT--;
                }

                int currentId = 1;
                int fillAdjRow = 0;
                if (tblLastRow.ColumnStyles.Count > 0)
                    fillAdjRow = 1;
                for (int i = 0; i < tblPnlPocketContainer.RowCount - fillAdjRow; i++)
                {
                    int j = 0;
                    while (j < tblPnlPocketContainer.ColumnCount)
                    {
                        try
                        {
                            UCCard tmpCard = GetCardById(currentId.ToString());

                            if (tmpCard != null)
                            {
                                tblPnlPocketContainer.Controls.Add(tmpCard, j, i);
                            }
                            currentId++;
                        }
                        catch (Exception)
                        {

                        }
                        j++;
                    }
                }
                if (tblLastRow.ColumnStyles.Count > 0)
                {
                    currentId = tblPnlPocketContainer.Controls.Count + 1;
                    UCCard tmpCard = null;
                    for (int k = 0; k < tblLastRow.ColumnStyles.Count; k++)
                    {
                        tmpCard = GetCardById(currentId.ToString());
                        tblLastRow.Controls.Add(tmpCard, k, 0);
                        tmpCard.Dock = DockStyle.Fill;
                        currentId++;
                    }
                    this.tblPnlPocketContainer.Controls.Add(tblLastRow, 0, tblPnlPocketContainer.RowCount - 1);
                    tblLastRow.Dock = DockStyle.Fill;
                    tblPnlPocketContainer.SetColumnSpan(tblLastRow, tblPnlPocketContainer.ColumnCount);

                }
            }
            this.Visible = true;
            this.Invalidate(true);

        }

        public UCCard GetCardById(string Id)
        {
            // Returns null instead of throwing for an unknown key; in the full-row loops a null
            // simply leaves the cell empty.
            if (cards.ContainsKey(Id))
                return cards[Id];
            else
                return null;
        }



        /// <summary>
        /// Setting this disposes every card, including scores, and builds a new board. Values above
        /// 50 are capped at 50.
        /// </summary>
        public int TotalCards
        {
            get
            {
                return totalCards;
            }
            set
            {
                if (value > 50)
                    value = 50;

                this.Visible = false;
                totalCards = value;
                try
                {
                    // If Ht has been set to null, this loop throws NullReferenceException and a
                    // new empty dictionary takes its place.
                    foreach (UCCard card in cards.Values)
                        card.Dispose();
                    cards.Clear();
                }
                catch (NullReferenceException)
                {
                    cards = new Dictionary<string, UCCard>();
                }

                // The grid is reduced to a single cell before SetCards, which recomputes rows,
                // columns and styles for the new count.
                tblPnlPocketContainer.Controls.Clear();
                tblPnlPocketContainer.ColumnStyles.Clear();
                tblPnlPocketContainer.RowStyles.Clear();

                tblPnlPocketContainer.RowCount = 1;
                tblPnlPocketContainer.ColumnCount = 1;

                SetCards();
                this.Invalidate(true);
                this.Visible = true;
            }
        }

        public void RefreshPlayerNames()
        {
            // Only keys present both in playerNames and in the card dictionary are updated; cards
            // without an entry keep their current header rather than reverting to "Player n".
            foreach (string key in playerNames.Keys)
            {
                UCCard p = this.GetCardById(key);
                if (p != null)
                    p.Header = playerNames[key];
            }
        }

        public Dictionary<string, string> PlayerNames
        {
            // The setter only swaps the dictionary; headers change after RefreshPlayerNames or a
            // rebuild.
            get { return playerNames; }
            set { playerNames = value; }
        }

        public Dictionary<string, UCCard> Ht
        {
            // Exposes the live card dictionary; changes made through it affect GetCardById and the
            // key-ordered placement.
            get { return cards; }
            set { cards = value; }
        }

        public Color[] PlayerNameColor
        {
            // Like ScoreColor and FontFamilyName, setting this leaves existing cards as they are
            // until ApplyNewColorTheme or a rebuild.
            get { return playerNameColor; }
            set { playerNameColor = value; }
        }

        public Color[] ScoreColor
        {
            get { return scoreColor; }
            set { scoreColor = value; }
        }

        /// <summary>
        /// Applies new PlayerNameColor and ScoreColor to cards
        /// </summary>
        public void ApplyNewColorTheme()
        {
            // Both font family names are reapplied as well, and Refresh redraws each button at
            // once. Each card's saved blink colours stay unchanged, so stopping a highlight
            // returns txtContent to those.
            foreach (UCCard card in cards.Values)
            {
                card.txtHeader.StartColor = playerNameColor[0];
                card.txtHeader.EndColor = playerNameColor[1];
                card.txtHeader.FontFamilyName = fontFamilyName[0];

                card.txtContent.StartColor = scoreColor[0];
                card.txtContent.EndColor = scoreColor[1];
                card.txtContent.FontFamilyName = fontFamilyName[1];

                card.txtHeader.Refresh();
                card.txtContent.Refresh();
                card.ValidateChildren();
            }
        }

        public string[] FontFamilyName
        {
            get { return fontFamilyName; }
            set { fontFamilyName = value; }
        }
    }
}
