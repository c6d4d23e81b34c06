/*
 * These tests check the PNG export. After a destination folder is chosen, typing a character name
 * and clicking export runs enough frames to write every animation frame as a PNG into a subfolder
 * named after the character. Afterwards the scene's animators, background, zoom, animation and
 * time scale must be back as they were. A second export under the same name must go to a new
 * folder, and a cancelled folder dialog must leave the default path.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ExportTests : SceneTest
{
    string Folder => Path.Combine(root, "out");

    void Export()
    {
        // Twenty frames are run after the click so that the export has time to step through all
        // its animation frames before the assertions.
        Run("set extporCharacterNameInputfield Hero", "click exportButton", "frames 20");
    }

    [Fact]
    public void ExportWritesEveryFrameAsAPngInTheChosenFolder()
    {
        Directory.CreateDirectory(Folder);
        Run("SelectDestinationFolder", Folder);
        Assert.Equal(Folder, manager.destinationFolderPath);
        var textureMemory = Texture.currentTextureMemory;

        Export();

        // Three animations of four frames each make 12 files, named
        // <name>_<animation>_<index>.png.
        var expected = new[] { "idle", "run", "dead" }.SelectMany(name => Enumerable.Range(0, 4).Select(i => $"Hero_{name}_{i}.png"));
        Assert.Equal(expected.OrderBy(f => f), Directory.GetFiles(Path.Combine(Folder, "Hero")).Select(Path.GetFileName).OrderBy(f => f));
        var png = File.ReadAllBytes(Path.Combine(Folder, "Hero", "Hero_run_2.png"));
        // These four bytes open the PNG signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        // In a PNG, IHDR holds the width as a big-endian 4-byte value at offsets 16–19 and the
        // height at 20–23. A value of 64 at offsets 19 and 23 means a 64 × 64 image.
        Assert.Equal(64, png[19]);
        Assert.Equal(64, png[23]);
        Assert.Equal(Folder, PlayerPrefs.GetString("destinationFolderPath"));
        // The export must leave Texture.currentTextureMemory exactly where it was before it
        // started.
        Assert.Equal(textureMemory, Texture.currentTextureMemory);
    }

    [Fact]
    public void SecondExportGoesToANewFolderAndTheAnimatorsRunAgain()
    {
        Directory.CreateDirectory(Folder);
        Run("SelectDestinationFolder", Folder, "CameraZoom 2", "ChangeAnim 2");
        Export();
        Assert.True(manager.successffulyExportedPanel.activeSelf);

        Export();

        // The second export under the name "Hero" must not overwrite the first, so it goes to
        // Hero1 and again holds 12 frames.
        Assert.Equal(12, Directory.GetFiles(Path.Combine(Folder, "Hero1")).Length);
        Assert.All(manager.bodyParts.Concat(manager.outlineColorBodyParts), part => Assert.True(part.GetComponent<Animator>().enabled));
        Assert.True(manager.background.enabled);
        Assert.Equal(2, manager.currentAnim);
        // The zoom and animation chosen before the export must be restored afterwards, along with
        // a time scale of 1.
        Assert.Equal(1f, Camera.main.orthographicSize);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CancelledDialogKeepsTheFolder()
    {
        Run("SelectDestinationFolder", "");

        // An empty folder choice counts as cancelled, so the path stays at the default
        // Application.dataPath.
        Assert.Equal(Application.dataPath, manager.destinationFolderPath);
    }
}
