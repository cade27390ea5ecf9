/*
 * Shows a role model under mDummyPosition, built from a prefab that AssetHolder loads by an index
 * derived from role type and sex. SetRoleData either redresses the existing model, or destroys it
 * and starts LoadRoleBundles. That coroutine polls AssetHolder each fixed update until the prefab
 * is ready, then instantiates, dresses and places it.
 */
using UnityEngine;
using System.Collections;

public class InGameDummy : MonoBehaviour
{
    private GameObject mChild = null;
    public Transform mDummyPosition;
    private Collider m_collision = null;
    private PlayerDress mCurrentDress = null; 
    private bool m_bSetRoleData = false;
    private int m_RoleType = 0;
    private int m_RoleSex = 0;
	// Use this for initialization
	void Awake()
    {
       m_collision = this.GetComponent(typeof(Collider)) as Collider;
	}

    void Start()
    {
        // Falls back to the hero's own role only when SetRoleData has not already run.
        if (!m_bSetRoleData)
        {
            m_RoleType = Hero.MyHero.RoleType;
            m_RoleSex = Hero.MyHero.Sex;
        }
    }
    public PlayerDress CurrentDress { get { return mCurrentDress; } }
    public void SetDummyHide(bool bHide)
    {
        if (mChild != null)
        {
            if (bHide)
            {
                // Hiding moves the model far away and turns the collider off, instead of
                // deactivating the object.
                mChild.transform.localPosition = new Vector3(100000, 100000, 100000);
            }
            else
            {
                mChild.transform.localPosition = new Vector3(0, 0, 0);
            }
            m_collision.enabled = !bHide;
        }         
    }

    public void SetRoleData(int nRoleType,int nSex,int[] ModelIDs)
    {
        m_bSetRoleData = true; 
        if (mChild != null) // 已经创建
        {
            // A different role type or sex needs a different prefab, so the model is thrown away.
            // The same role only changes its dress items and returns.
            if (nRoleType != m_RoleType  || nSex != m_RoleSex)
            {
                Destroy(mChild);                 
                mChild = null;
                mCurrentDress = null;
            }
            else{
                mCurrentDress.ChangeDressingItems(ModelIDs);
                return;      
            }
        }
        m_RoleType = nRoleType;
        m_RoleSex = nSex;
        // A load still waiting is stopped, so only the newest role and dress are made.
        StopAllCoroutines();
        StartCoroutine(LoadRoleBundles(GetAssetIndex(), ModelIDs));
    }
    void OnDestroy()
    {
        if (mChild != null)
        {
            Destroy(mChild);
            mChild = null;
            mCurrentDress = null;
        }
    }
    int GetAssetIndex()
    {
        // Example: role type 2 and sex 1 give (2-1)*2+1 = 3, then 3 + 1021 = 1024.
        int index = (m_RoleType - 1) * 2 + m_RoleSex; 
        index += 1021;
        return index;
    }
    IEnumerator LoadRoleBundles(int nAssetId,int[] ModelIDs)
    {
        AssetHolder.Instance.PrepareRoleAsset(GetAssetIndex());
        yield return new WaitForFixedUpdate(); // 等待资源下载， 不然会报null
        short aError = 0;
        while (AssetHolder.Instance.GetRolePre(nAssetId) == null )
        {
            aError++;
			// On the 181st failed check the coroutine gives up, and no model is made.
			if (aError > 180) // 资源加载不及时时放弃加载模型
			{
                yield break;
			}
           
            yield return new WaitForFixedUpdate();
        }
        GameObject role = AssetHolder.Instance.GetRolePre(nAssetId);
        // mChild is checked again before the model is made.
        if (mChild == null && role != null) 
        {
            mChild = Instantiate(role) as GameObject;
            mCurrentDress = mChild.GetComponent(typeof(PlayerDress)) as PlayerDress;
            mCurrentDress.ChangeDressingItems(ModelIDs);
            // Parenting the model and then resetting its local scale, position and rotation puts
            // it exactly at the dummy point.
            mChild.transform.parent = mDummyPosition;
            mChild.transform.localScale = new Vector3(1, 1, 1);
            mChild.transform.localPosition = new Vector3(0, 0, 0);
            mChild.transform.localRotation = Quaternion.identity;
        }
       
        yield return null;
    }

}
