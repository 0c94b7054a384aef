/*
 * Picks a random gift reward by weight from a fixed table. The weights are used relative to their
 * sum, so they need not add up to 1.
 */
using System;
using BrataRen.MergeDragons;
using UnityEngine;

public class GGGiftManager
{
    /// <summary>
    /// The weights sum to 0.8001: four at 0.125, four at 0.0625 and three at 0.0167. GetRandomGift
    /// scales its random draw by that sum.
    /// </summary>
    static GGGiftVO[] GiftData =
        {
            new GGGiftVO("Dragon_Friend_0_Fragment", 6.25f / 100f),
            new GGGiftVO("Magic_Coin_1_Root", 1.67f / 100f),
            new GGGiftVO("Magic_Coin_2_Root", 6.25f / 100f),
            new GGGiftVO("Magic_Coin_3_Root", 12.50f / 100f),
            new GGGiftVO("Fruit_Grapes", 1.67f / 100f),
            new GGGiftVO("Fruit_Raspberry", 6.25f / 100f),
            new GGGiftVO("Fruit_Banana", 12.50f / 100f),
            new GGGiftVO("Fruit_Pear", 12.50f / 100f),
            new GGGiftVO("Fruit_DragonFruit", 12.50f / 100f),
            new GGGiftVO("Fruit_Pineapple", 6.25f / 100f),
            new GGGiftVO("Fruit_Watermelon", 1.67f / 100f),
        };


    /// <summary>
    /// Gets the random gift.
    /// </summary>
    /// <returns>The random gift.</returns>
    public static GGGiftVO GetRandomGift()
    {
        GGGiftVO result = null;
        float totalValue = 0;
        foreach (GGGiftVO t_GiftData in GiftData)
        {
            totalValue += t_GiftData.chance;
        }
        // Random.value lies in [0, 1], so the target lies in [0, total], and the first entry whose
        // running sum reaches it wins. For example, a draw of 0.5 gives a target of 0.40005; the
        // running sum is 0.3459 after Raspberry and 0.4709 after Banana, so Banana is chosen. A
        // draw of 0 returns the first entry.
        float randomValue = UnityEngine.Random.value * totalValue;
        float checkValue = 0;
        foreach (GGGiftVO t_GiftData in GiftData)
        {
            checkValue += t_GiftData.chance;
            if (checkValue >= randomValue)
            {
                result = t_GiftData;
                break;
            }
        }

        return result;
    }
}

public class GGGiftVO
{
    public string rewardId;
    public float chance;

    public GGGiftVO(string rewardId, float chance)
    {
        this.rewardId = rewardId;
        this.chance = chance;
    }
}
