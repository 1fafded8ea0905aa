/*
 * Builds a random name from the crandname config by joining a random first part to a random
 * gendered second part.
 */
using UnityEngine;
using AllStarProto;
public class RandomNameConfig : Singleton<RandomNameConfig>
{
    private sCRandName _RandomName;
    public RandomNameConfig()
    {
         _RandomName = ProtoConfigHelper.GetConfig<sCRandName>("crandname"); 
    }

    public string GetName(string gender)
    {
        string first = string.Empty;
        string last = string.Empty;

           // Random.Range with int arguments excludes the maximum, so each list must be non-empty.
           // Any gender other than "male" uses the female list.
           first = _RandomName.names[Random.Range(0,_RandomName.names.Count)];
         
           if (gender.Equals("male"))
           {
               last = _RandomName.male[Random.Range(0, _RandomName.male.Count)];
           }
           else
           {
               last = _RandomName.female[Random.Range(0, _RandomName.female.Count)];
           }
        
        return first+last;
    }
}
