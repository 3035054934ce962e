using Entities;
using SmartFoxMock;
using Sfs2X.Requests;
using SampleClassLibrary.SmartFox2X;
using Sfs2X.Entities.Data;
using Domain;

namespace CoreNS
{
	/// <summary>
	/// Fills a player proxy with player data.
	/// </summary>
	public interface IPlayerBinder
	{
		void BindPlayer (IPlayerProxy player);
	}
}
