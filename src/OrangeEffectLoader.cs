/*
 * Holds effect rows for three kinds of models and answers lookups for them. Orange and wing
 * effects are found by scanning their arrays for a matching modelId and step. Horse effects come
 * from a dictionary grouped by modelId. process() must run before GetHorseEffect, because that
 * dictionary starts empty.
 */
using System.Collections.Generic;


[System.Serializable]
    public class OrangeEffectLoader
    {
        public Dictionary<int, List<HorseEffectItem>> horseEffect = new Dictionary<int, List<HorseEffectItem>>();
        public OrangeEffectItem[] item;
        public HorseEffectItem[] horseItem;
        public WingEffectItem[] wingItem;

        /// <summary>
        /// Removes the ten-thousands digit before matching. For modelId 1234567, type is
        /// (1234567/10000)%10 = 3, so modelId becomes 1234567-30000 = 1204567. Returns an empty
        /// list when nothing matches.
        /// </summary>
        public List<WingEffectItem> GetWingEffect(int modelId, int step)
        {
            int type = (modelId / 10000) % 10;
            modelId -= type * 10000;
            List<WingEffectItem> retList = new List<WingEffectItem>();
            for (int i = 0; i < this.wingItem.Length; i++)
            {
                if (this.wingItem[i].modelId == modelId && this.wingItem[i].step == step)
                {
                    retList.Add(this.wingItem[i]);
                }

            }
            return retList;
        }

        /// <summary>
        /// Returns an empty list, never null.
        /// </summary>
        public List<OrangeEffectItem> GetOrangeEffect(int modelId, int step)
        {
            List<OrangeEffectItem> retList = new List<OrangeEffectItem>();
            // Linear scan, so cost grows with the item table and every matching row is returned in
            // array order.
            for (int i = 0; i < this.item.Length; i++)
            {
                if (this.item[i].modelId == modelId && this.item[i].step == step)
                {
                    retList.Add(this.item[i]);
                }
            }
            return retList;
        }

        /// <summary>
        /// Returns null, not an empty list, for a modelId with no horse rows or before process()
        /// has run.
        /// </summary>
        public List<HorseEffectItem> GetHorseEffect(int modelId)
        {
            List<HorseEffectItem> retList = null;
            this.horseEffect.TryGetValue(modelId, out retList);
            return retList;
        }

        public void process()
        {
            // Clearing first makes a repeated call rebuild the groups instead of appending every
            // row a second time.
            this.horseEffect.Clear();
            for (int i = 0; i < this.horseItem.Length; i++)
            {
                HorseEffectItem effectItem = this.horseItem[i];
                // Rows that share a modelId go into one list, kept in array order.
                if (!this.horseEffect.ContainsKey(effectItem.modelId))
                {
                    this.horseEffect.Add(effectItem.modelId, new List<HorseEffectItem>());
                }
                this.horseEffect[effectItem.modelId].Add(effectItem);
            }
        }
    }

    [System.Serializable]
    public class OrangeEffectItem
    {
        public int modelId;
        public int step;
        public string boneId;
        public string effectId;
        public string followBone;
    }

    [System.Serializable]
    public class HorseEffectItem
    {
        public int modelId;
        public string boneId;
        public string effectId;
        public int state;
    }

    [System.Serializable]
    public class WingEffectItem
    {
        public int step;
        public int modelId;
        public string boneId;
        public string effectId;
    }
