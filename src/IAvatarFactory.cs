/*
 * Clones avatar proxies or creates random ones, and gives a default component name for each
 * category and sex.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IAvatarFactory{
		IAvatarProxy Clone(IAvatarProxy avatar);
		IAvatarProxy CreateRandomAvatar();
		void SanetizeAvatar(IAvatar avatar);
		string DefaultComponentName (string categoryName,ISex sex);

	}
}
