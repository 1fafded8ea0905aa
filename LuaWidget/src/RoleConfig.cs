/*
 * Loads the "croles" role configuration once, in the singleton constructor, and indexes it by role
 * id. Id lookups use that dictionary, bundle-name lookups scan it in order and return the first
 * match, and index lookups read the loaded list directly.
 */
using UnityEngine;
using System.Collections.Generic;
using AllStarCommonDefine;
using AllStarProto;
using PMDefine;

public class RoleConfig : Singleton<RoleConfig>
{
    private sCRoles _roles;
    private Dictionary<int, sCRole> dic = new Dictionary<int, sCRole>();
    public RoleConfig()
    {
        _roles = ProtoConfigHelper.GetConfig<sCRoles>("croles");
        for (int i=0;i< _roles.datas.Count;++i)
        {
            // Dictionary.Add throws on a repeated id, so role ids must be unique.
            dic.Add(_roles.datas[i].id, _roles.datas[i]);
        }

    }
    public void Load()
    {
        
    }
    public sCRole GetCRole(int id)
    {
        if (dic.ContainsKey(id))
        {
           return dic[id];
        }

        return null;
    }
    public sCRole GetCRoleByBundleName(string bundlename)
    {
        foreach(var item in dic)
        {
            sCRole crole = item.Value;
            if(crole.bundlename==bundlename)
            {
                return crole;
            }
        }
        return null;
    }
    public sCRole GetIndexCRole(int index)
    {
        // No bounds check; an index outside the list throws.
        return   _roles.datas[index];
    }
    public sRole RoleFromConfig(sCRole c)
    {
        // Only cid is set on the new role.
        sRole r = new sRole() { cid = c.id };
        return r;
    }
   
    public List<AllStarProto.sCRole>GetAllAvalibleRoleConfig()
    {
        List<AllStarProto.sCRole> allavalibleroled = new List<AllStarProto.sCRole>();
        // Returns a fresh list, so changes to it leave the loaded config untouched.
        for(int i=0; i<_roles.datas.Count;++i)
        {
            allavalibleroled.Add(_roles.datas[i]);
        }

        return allavalibleroled;
    }
}
