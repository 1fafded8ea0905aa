/*
 * Builds a tracking XML file as text and writes it into the temp star package folder. One loop
 * fills the sensor entries and the connection entries together, and entry i of each is linked by
 * the id Patch{i}.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Writes the metaio markerless tracking file for a user template, next to its ARShow.xml in the
/// temp package folder: one patch per reference image (name + ".jpg"), one coordinate system each.
/// </summary>
public static class ARShowTrackingConfig
{
    /// <summary>
    /// {0} is the 1-based patch number and {1} the image name, without its ".jpg".
    /// </summary>
    const string Sensor = "<SensorCOS><SensorCosID>Patch{0}</SensorCosID><Parameters><ReferenceImage>{1}.jpg</ReferenceImage><SimilarityThreshold>0.7</SimilarityThreshold></Parameters></SensorCOS>\n";
    const string Offset = "<TranslationOffset><X>0</X><Y>0</Y><Z>0</Z></TranslationOffset><RotationOffset><X>0</X><Y>0</Y><Z>0</Z><W>1</W></RotationOffset>";
    /// <summary>
    /// {0} ties this coordinate system to the sensor entry with the same patch number; {1} fills
    /// both HandEyeCalibration and COSOffset.
    /// </summary>
    const string Cos = "<COS><Name>MarkerlessCOS{0}</Name><Fuser Type=\"SmoothingFuser\"><Parameters><KeepPoseForNumberOfFrames>2</KeepPoseForNumberOfFrames><AlphaTranslation>0.8</AlphaTranslation><GammaTranslation>0.8</GammaTranslation><AlphaRotation>0.5</AlphaRotation><GammaRotation>0.5</GammaRotation><ContinueLostTrackingWithOrientationSensor>false</ContinueLostTrackingWithOrientationSensor></Parameters></Fuser><SensorSource><SensorID>FeatureTracking1</SensorID><SensorCosID>Patch{0}</SensorCosID><HandEyeCalibration>{1}</HandEyeCalibration><COSOffset>{1}</COSOffset></SensorSource></COS>\n";

    /// <summary>
    /// count must not exceed imageNames.Count, or the indexing throws; with count 2 and names a, b
    /// it writes Patch1 with a.jpg and Patch2 with b.jpg, and count 0 writes no patches.
    /// </summary>
    public static void GenOneAndroid(int count, List<string> imageNames)
    {
        StringBuilder sensors = new StringBuilder();
        StringBuilder coses = new StringBuilder();
        for (int i = 1; i <= count; i++)
        {
            sensors.AppendFormat(Sensor, i, imageNames[i - 1]);
            coses.AppendFormat(Cos, i, Offset);
        }

        string dir = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice("temp/temp/");
        // Creating an existing folder does nothing; without this, the write fails when the folder
        // is not there yet.
        Directory.CreateDirectory(dir);
        // Replaces any earlier file of this name.
        File.WriteAllText(dir + "TrackingData_MarkerlessFast.xml",
            "<?xml version=\"1.0\"?>\n<TrackingData>\n<Sensors>\n<Sensor Type=\"FeatureBasedSensorSource\" Subtype=\"Fast\"><SensorID>FeatureTracking1</SensorID>"
            + "<Parameters><FeatureDescriptorAlignment>regular</FeatureDescriptorAlignment><MaxObjectsToDetectPerFrame>5</MaxObjectsToDetectPerFrame><MaxObjectsToTrackInParallel>1</MaxObjectsToTrackInParallel><SimilarityThreshold>0.7</SimilarityThreshold></Parameters>\n"
            + sensors + "</Sensor>\n</Sensors>\n<Connections>\n" + coses + "</Connections>\n</TrackingData>\n");
    }
}
