/*
 * Products for a collectible catalog. Book only holds a name, and Collectible keeps a base cost, a
 * sale cost and a stock count that doubles as the purchased flag.
 */
using System;

namespace CoreNS
{
    public class Book
    {
        public Book(String name)
        {
            Name = name;
        }

        public string Name
        {
            get;
            private set;
        }
    }

    public class Collectible : IProduct, Purchasable, Activatable, Stockable
    {
        private int cost;
        private int stock;
        /// <summary>
        /// The constructor overwrites the -1. SaleCost falls back to cost only while saleCost is
        /// still negative, which happens when cost itself is negative.
        /// </summary>
        private int saleCost=-1;
       
        public Collectible(Book book, Topic topic, String name, int cost)
        {
            Name = name;
            Book = book;
            Topic = topic;
            this.cost = cost;
            this.saleCost = cost;
        }

        public string Name
        {
            get;
            private set;
        }

        public Book Book
        {
            get;
            private set;
        }

        public Topic Topic
        {
            get;
            private set;
        }

        public bool BelongBook(String bookName)
        {
            return Book.Name == bookName;
        }

        public bool BelongTopic(String topicName)
        {
            return Topic.Name == topicName;
        }

        public int Cost()
        {
            return cost;
        }

        public int SaleCost()
        {
            if (saleCost < 0) { saleCost = cost; }
            return saleCost;
        }

        public void UpdateSaleCost(int newSaleCost)
        {
            // Only prices strictly between 0 and cost are accepted. Example: with cost 100, 80 or
            // 90 is kept, while 0, 100 or 120 is ignored, so the sale price stays below cost.
            if (newSaleCost < cost && newSaleCost > 0)
            {
                saleCost = newSaleCost;
            }
        }

        public void UpdateIsVip(Boolean isVip)
        {
        }

        public bool IsFree()
        {
            return true;
        }

        public bool IsVipProduct()
        {
            return false;
        }

        public bool IsPlayerAvailable(ISessionPlayer sessionPlayer)
        {
            // Since IsFree is true and IsVipProduct is false, this is true for every player and
            // never reads sessionPlayer.
            return (IsFree() || IsBuyed()) && !(IsVipProduct() && !sessionPlayer.IsVip());
        }

        public bool IsBuyed()
        {
            return this.stock>0;
        }

        public void SetAsBuyed()
        {
            // Moves stock from 0 to 1 only. Any other stock, including a negative one set through
            // SetStock, is left alone.
            if (stock == 0) { stock++; }
        }

        public void ResetBuyStatus()
        {
            this.stock=0;
        }

        public int Stock()
        {
            return this.stock;
        }

        public void SetStock(int stock)
        {
            this.stock=stock;
        }

        public bool IsActived()
        {
            return false;
        }

        public void Activate()
        {
            
        }

        public void Deactivate()
        {
        
        }
    }
}
