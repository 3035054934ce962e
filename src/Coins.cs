/*
 * Coin bonus calculators for three player tiers, plus an immutable coin amount. Each calculator
 * grows a bonus linearly from a base with the count passed in and caps it at a maximum. Coin
 * arithmetic returns new instances.
 */
using UnityEngine;

namespace CoreNS
{
    public class PremiumCoinsCalculator : ICoinCalculator
    {
        public const int AMOUNT_PER_DAY = 300;
        public const int BASE_COINS = 3000;
        public const int MAX_LOGIN_AMOUNT = 4500;

        public const int AMOUNT_PER_MONTH = 4000;
        public const int BASE_VIP_COINS = 50000;
        public const int MAX_VIP_COINS = 70000;

        public Coin calculateLoginBonus(int loginBonus)
        {
            // Example: loginBonus 1 gives 3000, 4 gives 3900, and from 6 on the 4500 cap applies.
            // A value of 0 or less drops below the base with no floor.
            var amount = Mathf.Min(BASE_COINS + (loginBonus - 1) * AMOUNT_PER_DAY, MAX_LOGIN_AMOUNT);
            var bonus = new Coin(amount);

            return bonus;
        }

        public Coin calculateVipBonus(int vipBonus)
        {
            // Example: vipBonus 1 gives 50000, 3 gives 58000, and 6 or more is capped at 70000.
            var amount = Mathf.Min(BASE_VIP_COINS + (vipBonus - 1) * AMOUNT_PER_MONTH, MAX_VIP_COINS);
            var bonus = new Coin(amount);

            return bonus;
        }
    }

    public class RegularCoinsCalculator : ICoinCalculator
    {
        public const int AMOUNT_PER_DAY = 50;
        public const int BASE_COINS = 500;
        public const int MAX_LOGIN_AMOUNT = 750;

        public Coin calculateLoginBonus(int loginBonus)
        {
            // Example: 1 gives 500, 3 gives 600, and 6 or more gives the 750 cap.
            var amount = Mathf.Min(BASE_COINS + (loginBonus - 1) * AMOUNT_PER_DAY, MAX_LOGIN_AMOUNT);
            var bonus = new Coin(amount);

            return bonus;
        }

        /// <summary>
        ///     No coins
        /// </summary>
        public Coin calculateVipBonus(int vipBonus)
        {
            return new Coin(0);
        }
    }

    public class VipCoinsCalculator : ICoinCalculator
    {
        public const int AMOUNT_PER_DAY = 150;
        public const int BASE_COINS = 1500;
        public const int MAX_LOGIN_AMOUNT = 2250;

        public const int AMOUNT_PER_MONTH = 2000;
        public const int BASE_VIP_COINS = 20000;
        public const int MAX_VIP_COINS = 30000;

        public Coin calculateLoginBonus(int loginBonus)
        {
            // Example: 1 gives 1500, and 6 or more gives the 2250 cap.
            var amount = Mathf.Min(BASE_COINS + (loginBonus - 1) * AMOUNT_PER_DAY, MAX_LOGIN_AMOUNT);
            var bonus = new Coin(amount);

            return bonus;
        }

        public Coin calculateVipBonus(int vipBonus)
        {
            // Example: 1 gives 20000, and 6 or more gives the 30000 cap.
            var amount = Mathf.Min(BASE_VIP_COINS + (vipBonus - 1) * AMOUNT_PER_MONTH, MAX_VIP_COINS);
            var bonus = new Coin(amount);

            return bonus;
        }
    }

    public class CoinDto
    {
        public CoinDto()
        {

        }

        public int amount { get; set;  }
    }

    public class Coin : ICoin
    {
        int amount;

        public Coin(int amount)
        {
            this.amount = amount;
        }

        public int Amount { get { return amount; } }

        /// <summary>
        /// The original coin is never changed, so callers must keep the returned instance.
        /// </summary>
        public ICoin addCoins(int amountToAdd)
        {
            return new Coin(this.amount + amountToAdd);
        }

        public ICoin substractCoins(int amountTosubstract)
        {
            // There is no lower bound: subtracting more than the amount gives a negative coin, and
            // IsEmpty is true only at exactly zero.
            return new Coin(this.amount - amountTosubstract);
        }

        public ICoin addCoins(ICoin cointToAdd)
        {
            return addCoins(cointToAdd.Amount);
        }

        public ICoin substractCoins(ICoin cointTosubstract)
        {
            return substractCoins(cointTosubstract.Amount);
        }

        public bool IsEmpty()
        {
            return this.amount == 0;
        }
    }
}
