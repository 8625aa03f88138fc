/*
 * Serializable record of one advertised game's listing details: links, genre, downloads, rating,
 * dates, version and price.
 */
using System;

namespace Ixdeza
{
    [Serializable]
    public class AdsItem
    {
		public string iconUrl;
		public string gameTittle;
		public string genre;
		public int downloadCount;
		public float rating;
		public DateTime dateCreated;
		public DateTime dateUpdated;
		public string version;
		public string gameUrl;
		public float price;
    }
}
