/*
 * Loads a body-to-face action map and a pool of random actions from two XML tables when
 * constructed, skipping any row whose read throws. GetFaceAction returns the face action paired
 * with a body action, and GetRandomAction draws from the pool.
 */
using System;
using System.Collections.Generic;

public class ActionsConfig : Singleton<ActionsConfig>
{
    private XmlConfigReader Body2FaceReader;
    private XmlConfigReader RandomActionReader;
    private Dictionary<string, string> B2FDic = new Dictionary<string, string>();
    private WeightCalculator<string> RandomActions = new WeightCalculator<string>();

    public ActionsConfig()
    {
        Body2FaceReader = XmlConfigReader.FromXmlConfig("Character_Body2Face");

        foreach (string key in Body2FaceReader.GetMainKeys())
        {
            try
            {
                string body = Body2FaceReader.GetValue<string>(key, "Body");
                string face = Body2FaceReader.GetValue<string>(key, "Face");
                // Indexer assignment lets a later row for the same body replace an earlier one.
                B2FDic[body] = face;
            }
            catch (Exception e)
            {
            }
        }

        RandomActionReader = XmlConfigReader.FromXmlConfig("Character_RandomActions");

        foreach (string key in RandomActionReader.GetMainKeys())
        {
            try
            {
                string action = RandomActionReader.GetValue<string>(key, "Action");

                // Every action gets weight 1, so draws are uniform.
                RandomActions.AddElement(action, 1);
            }
            catch (Exception e)
            {
            }
        }
    }

    public string GetFaceAction(string action)
    {
        if (B2FDic.ContainsKey(action))
        {
            return B2FDic[action];
        }
        // null means the body action has no paired face action.
        return null;
    }

    public string GetRandomAction(int index = -1)
    {
        return RandomActions.RandomGetElement();
    }
}
