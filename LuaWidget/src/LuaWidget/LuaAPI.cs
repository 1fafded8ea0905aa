/*
 * Sample methods tagged with LuaFunctionAttribute names lua1, lua2 and lua3; each only writes a
 * Unity log line, and a2 also returns 0.
 */
using UnityEngine;
using LuaInterface;

namespace LuaWidget
{
    public class LuaAPI
    {

        public LuaAPI()
        {

        }
        [LuaFunctionAttribute("lua1")]
        public void a1()
        {
                Debug.Log("a1 called");
        }
        [LuaFunctionAttribute("lua2")]
        public int a2()
        {
            Debug.Log("a2 called");
            return 0;
        }

        [LuaFunctionAttribute("lua3")]
        public void a3(string s)
        {
            Debug.Log("a3 called");

        }
    }//endclass
}//end namespace
