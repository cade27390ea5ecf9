using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The role models, loaded by asset id from Resources/Role.
/// </summary>
public class AssetHolder
{
    private static AssetHolder mInstance;
    public static AssetHolder Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new AssetHolder();
            }
            return mInstance;
        }
    }

    private Dictionary<int, GameObject> mRolePres = new Dictionary<int, GameObject>();

    public void PrepareRoleAsset(int assetID)
    {
        PlayerDress role = Resources.Load("Role/" + assetID, typeof(PlayerDress)) as PlayerDress;
        mRolePres[assetID] = role != null ? role.gameObject : null;
    }

    /// <summary>
    /// Null until the asset is prepared.
    /// </summary>
    public GameObject GetRolePre(int assetID)
    {
        GameObject role;
        return mRolePres.TryGetValue(assetID, out role) ? role : null;
    }
}
