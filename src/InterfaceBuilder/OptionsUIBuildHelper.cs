/*
 * Lays out Remix option widgets down a tab using a running Y cursor: each Add call places its
 * items at the current Y and then subtracts a fixed step. The constructor and NextTab both reset
 * the cursor to the start height, and NextTab also switches which tab receives items. Because this
 * is a struct, a copy keeps its own cursor, so calls must go through one variable for rows to
 * stack.
 */
using Menu.Remix.MixedUI;
using UnityEngine;

namespace InterfaceBuilder
{
    public struct OptionsUIBuildHelper
    {
        private const float LABEL_WIDTH = 300f;

        private readonly float marginX;
        private readonly float startPosY;
        private readonly Vector2 labelSize;

        /// <summary>
        /// Y for the next row, starting at startPosY and decreasing after every Add call.
        /// </summary>
        private float currentY;
        private OpTab _activeTab;

        public OptionsUIBuildHelper(OpTab activeTab, float marginX = 20f, float startPosY = 560f)
        {
            _activeTab = activeTab;
            currentY = startPosY;
            labelSize = new Vector2(LABEL_WIDTH, 40f);
            this.startPosY = startPosY;
            this.marginX = marginX;
        }

        public void NextTab(OpTab tab)
        {
            _activeTab = tab;
            currentY = startPosY;
        }

        public void AddLabel(string text)
        {
            _activeTab._AddItem(new OpLabel(new Vector2(marginX, currentY), labelSize, text, FLabelAlignment.Left));
            // The step is only 16 while the label box is 40 tall, so the next row sits close under
            // the heading: from 560 the next row goes at 544.
            currentY -= 16f;
        }

        public void AddCheckBox(Configurable<bool> conf, string desc)
        {
            _activeTab._AddItem(
                new OpCheckBox(conf, new Vector2(marginX, currentY))
                {
                    description = desc
                });

            // The caption sits 32 to the right of the checkbox and 6 lower so its text lines up
            // with the box.
            _activeTab._AddItem(new OpLabel(new Vector2(marginX + 32, currentY - 6), labelSize, desc, FLabelAlignment.Left));

            currentY -= 40f;
        }

        public void AddKeyBinder(Configurable<KeyCode> conf, string desc)
        {
            _activeTab._AddItem(
                new OpKeyBinder(conf, new Vector2(marginX, currentY), new Vector2(120, 30), true)
                {
                    description = desc
                });

            // An offset of 128 is the binder's 120 width plus an 8 gap.
            _activeTab._AddItem(new OpLabel(new Vector2(marginX + 128, currentY - 6), labelSize, desc, FLabelAlignment.Left));

            // Control rows are 40 apart, so 544 becomes 504.
            currentY -= 40f;
        }
    }
}
