/*
 * Holds the designer-backed properties for several controls on the form, and the install action
 * that turns every selection into one download queue. The button properties rewire their hover and
 * leave preview handlers whenever the control is replaced, while the on/off boxes and labels are
 * plain stores that the install step reads later. cmdInstall_Click subscribes the progress
 * handlers, swaps this form for the progress window, then walks the combos, this form's check
 * boxes and the tweaker form's boxes in a fixed order, enqueuing one ModType per chosen package.
 * The finished queue goes to ModDownloader.StartDownload, and the completion handler decides which
 * window appears next.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace BriviTia
{
    public partial class Form5 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Setter moves the hover and leave handlers from the previous button to the new one, so
        /// only the button currently assigned raises them.
        /// </summary>
        internal virtual NSButton cmdAPE
        {
            // Reading the property returns the backing field as it stands; no wiring happens on
            // read.
            get
            {
                return _cmdAPE;
            }

            // Synchronized makes the setter lock on this form instance, so two assignments cannot
            // interleave the unhook and the rehook.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Removing a freshly built delegate still works because delegates compare equal
                // when they share the same target and method.
                var button = _cmdAPE;
                // A null previous button means nothing is attached yet, which happens on the first
                // assignment.
                if (button != null)
                {
                    button.MouseHover -= cmdAPE_MouseHover;
                    button.MouseLeave -= cmdAPE_MouseLeave;
                }

                // Assigning the same button again unhooks and then rehooks it, so it ends with one
                // subscription per event, not two.
                _cmdAPE = value;
                button = _cmdAPE;
                // Assigning null leaves the handlers detached from every button.
                if (button != null)
                {
                    button.MouseHover += cmdAPE_MouseHover;
                    button.MouseLeave += cmdAPE_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store with no event wiring. Replacing the box only changes which control the
        /// install step reads Checked from; ape.zip is queued when it is on.
        /// </summary>
        internal virtual NSOnOffBox boxAPE
        {
            get
            {
                return _boxAPE;
            }

            // Synchronized takes the lock on this form instance, the same lock every other
            // synchronized setter here takes, so even this single assignment waits for a button
            // swap in progress.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxAPE = value;
            }
        }

        /// <summary>
        /// Same handler swap as cmdAPE, for the hitmarker button.
        /// </summary>
        internal virtual NSButton cmdHitmarker
        {
            get
            {
                return _cmdHitmarker;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var button = _cmdHitmarker;
                if (button != null)
                {
                    button.MouseHover -= cmdHitmarker_MouseHover;
                    button.MouseLeave -= cmdHitmarker_MouseLeave;
                }

                // As with cmdAPE, the field is written between the unhook and the rehook, so the
                // new button is the only one wired when the setter returns.
                _cmdHitmarker = value;
                button = _cmdHitmarker;
                if (button != null)
                {
                    button.MouseHover += cmdHitmarker_MouseHover;
                    button.MouseLeave += cmdHitmarker_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store read by the install step, which queues hitmarker.zip when this box is on.
        /// </summary>
        internal virtual NSOnOffBox boxHitmarker
        {
            get
            {
                return _boxHitmarker;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxHitmarker = value;
            }
        }

        /// <summary>
        /// Plain store for a label, with no event wiring.
        /// </summary>
        internal virtual NSLabel NsLabel6
        {
            get
            {
                return _NsLabel6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NsLabel6 = value;
            }
        }

        /// <summary>
        /// Same handler swap as cmdAPE, for the auto claim button.
        /// </summary>
        internal virtual NSButton cmdAutoClaimPet
        {
            get
            {
                return _cmdAutoClaimPet;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The previous button is captured before the field is overwritten; without that,
                // the old handlers could not be removed from it.
                var button = _cmdAutoClaimPet;
                if (button != null)
                {
                    button.MouseHover -= cmdAutoClaimPet_MouseHover;
                    button.MouseLeave -= cmdAutoClaimPet_MouseLeave;
                }

                _cmdAutoClaimPet = value;
                button = _cmdAutoClaimPet;
                if (button != null)
                {
                    button.MouseHover += cmdAutoClaimPet_MouseHover;
                    button.MouseLeave += cmdAutoClaimPet_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store read by the install step, which queues autoclaimpet.zip when this box is on.
        /// </summary>
        internal virtual NSOnOffBox boxAutoClaimPet
        {
            get
            {
                return _boxAutoClaimPet;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxAutoClaimPet = value;
            }
        }

        /// <summary>
        /// Plain store for the label beside the pet rewards box, with no event wiring.
        /// </summary>
        internal virtual NSLabel lblAutoClaimPet
        {
            get
            {
                return _lblAutoClaimPet;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblAutoClaimPet = value;
            }
        }

        /// <summary>
        /// Builds one queue of packages from every selection on this form and on the tweaker form,
        /// then hands it to the downloader. Queue order is the order the entries come back out.
        /// </summary>
        private void cmdInstall_Click(object sender, System.EventArgs e)
        {
            // Progress and completion handlers are attached before StartDownload, so the first
            // report has a listener. These handlers are added again on every click.
            ModDownloader.ProgressChanged += OnOverallProgressChanged;
            // OnOverallProgressChanged and OnFileProgressChanged marshal themselves onto the UI
            // thread, so the downloader may raise these events from any thread.
            ModDownloader.FileDownloadProgressChanged += OnFileProgressChanged;
            // The completion handler hides this form and the progress window, then shows frmXVM or
            // Form6 depending on Form1's XVM option.
            ModDownloader.DownloadCompleted += OnDownloadCompleted;

            // This form is hidden and the progress window shown before the queue is built. The
            // queue is built on the UI thread, so nothing repaints until StartDownload is reached.
            Hide();
            // Form4 owns the progress bars and captions that the two progress handlers write to.
            My.MyProject.Forms.Form4.Show();

            // The queue is first in, first out, so packages come back out in the order of the
            // checks below. For example, a contour of "Tallpines Style", a "Vanilla" health bar,
            // "Big Caliber" guns and everything else off or at its default give tallpines.zip,
            // bigcaliberGuns.zip, then audioMods_BC.zip.
            var modQueue = new Queue<ModType>();

            modQueue.Clear();

            // Every combo is matched by exact, case-sensitive text. An item renamed in the
            // designer but not here matches no branch and adds no package.
            if (ComboContour.Text != "Vanilla")
            {
                // The ?? "" turns a null Text into an empty string, which matches no option, so a
                // blank combo adds nothing.
                if ((ComboContour.Text ?? "") == "Brightwing Compact")
                {
                    // ClientPath is the bare archive name and ServerPath is the same name under a
                    // category folder, here /contour/; the other combo packages follow the same
                    // pairing with their own folders.
                    var CtrlV = new ModType();
                    CtrlV.ClientPath = "brightwing.compact.zip";
                    CtrlV.ServerPath = "/contour/brightwing.compact.zip";
                    CtrlV.Name = "Brightwing Compact Contour Icons";
                    // Conversions.ToInteger parses the string at run time. Here it yields 1, and a
                    // non-numeric string would throw while the queue is being built.
                    CtrlV.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV);
                }
                if ((ComboContour.Text ?? "") == "Brightwing Compact (Vibrant)")
                {
                    var CtrlV1 = new ModType();
                    CtrlV1.ClientPath = "brightwing.compactvibrant.zip";
                    CtrlV1.ServerPath = "/contour/brightwing.compactvibrant.zip";
                    CtrlV1.Name = "Brightwing Compacts (Vibrant) Contour Icons";
                    CtrlV1.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV1);
                }
                // Each contour option has its own archive, and at most one is queued, because the
                // branches test distinct values of the same text.
                if ((ComboContour.Text ?? "") == "Brightwing Neon")
                {
                    var CtrlV2 = new ModType();
                    CtrlV2.ClientPath = "brightwing.neon.zip";
                    CtrlV2.ServerPath = "/contour/brightwing.neon.zip";
                    CtrlV2.Name = "Brightwing Neon Contour Icons";
                    CtrlV2.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV2);
                }
                if ((ComboContour.Text ?? "") == "Brightwing Supermini")
                {
                    var CtrlV3 = new ModType();
                    CtrlV3.ClientPath = "brightwing.supermini.zip";
                    CtrlV3.ServerPath = "/contour/brightwing.supermini.zip";
                    CtrlV3.Name = "Brightwing Supermini Contour Icons";
                    CtrlV3.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV3);
                }
                if ((ComboContour.Text ?? "") == "Tallpines Style")
                {
                    var CtrlV4 = new ModType();
                    CtrlV4.ClientPath = "tallpines.zip";
                    CtrlV4.ServerPath = "/contour/tallpines.zip";
                    CtrlV4.Name = "Tallpines Contour Icons";
                    CtrlV4.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV4);
                }
            }

            // At most one health bar package is added, because the branches test mutually
            // exclusive values of the same text.
            if (comboHPbar.Text != "Vanilla")
            {
                // "Default" is a package in its own right: "Vanilla" skips the whole block, while
                // "Default" queues default.zip.
                if ((comboHPbar.Text ?? "") == "Default")
                {
                    var CtrlV5 = new ModType();
                    CtrlV5.ClientPath = "default.zip";
                    CtrlV5.ServerPath = "/hpbar/default.zip";
                    CtrlV5.Name = "HPbar: Default";
                    CtrlV5.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV5);
                }
                if ((comboHPbar.Text ?? "") == "Marrowdale")
                {
                    var CtrlV6 = new ModType();
                    CtrlV6.ClientPath = "marrowdale.zip";
                    CtrlV6.ServerPath = "/hpbar/marrowdale.zip";
                    CtrlV6.Name = "HPbar: Marrowdale";
                    CtrlV6.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV6);
                }
                if ((comboHPbar.Text ?? "") == "Minimal")
                {
                    var CtrlV7 = new ModType();
                    CtrlV7.ClientPath = "minimal.zip";
                    CtrlV7.ServerPath = "/hpbar/minimal.zip";
                    CtrlV7.Name = "HPbar: Minimal";
                    CtrlV7.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV7);
                }
                // The combo text, the archive name and the display Name are three separate
                // strings; "WG League" queues wgl.zip under the name "HPbar: WGL".
                if ((comboHPbar.Text ?? "") == "WG League")
                {
                    var CtrlV8 = new ModType();
                    CtrlV8.ClientPath = "wgl.zip";
                    CtrlV8.ServerPath = "/hpbar/wgl.zip";
                    CtrlV8.Name = "HPbar: WGL";
                    CtrlV8.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV8);
                }
                // The five variants map by number onto quenor1.zip through quenor5.zip, all under
                // /hpbar/.
                if ((comboHPbar.Text ?? "") == "Quenor Varian 1")
                {
                    var CtrlV9 = new ModType();
                    CtrlV9.ClientPath = "quenor1.zip";
                    CtrlV9.ServerPath = "/hpbar/quenor1.zip";
                    CtrlV9.Name = "HPbar: Quenor Varian 1";
                    CtrlV9.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV9);
                }
                if ((comboHPbar.Text ?? "") == "Quenor Varian 2")
                {
                    var CtrlV10 = new ModType();
                    CtrlV10.ClientPath = "quenor2.zip";
                    CtrlV10.ServerPath = "/hpbar/quenor2.zip";
                    CtrlV10.Name = "HPbar: Quenor Varian 2";
                    CtrlV10.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV10);
                }
                if ((comboHPbar.Text ?? "") == "Quenor Varian 3")
                {
                    var CtrlV11 = new ModType();
                    CtrlV11.ClientPath = "quenor3.zip";
                    CtrlV11.ServerPath = "/hpbar/quenor3.zip";
                    CtrlV11.Name = "HPbar: Quenor Varian 3";
                    CtrlV11.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV11);
                }
                if ((comboHPbar.Text ?? "") == "Quenor Varian 4")
                {
                    var CtrlV12 = new ModType();
                    CtrlV12.ClientPath = "quenor4.zip";
                    CtrlV12.ServerPath = "/hpbar/quenor4.zip";
                    CtrlV12.Name = "HPbar: Quenor Varian 4";
                    CtrlV12.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV12);
                }
                if ((comboHPbar.Text ?? "") == "Quenor Varian 5")
                {
                    var CtrlV13 = new ModType();
                    CtrlV13.ClientPath = "quenor5.zip";
                    CtrlV13.ServerPath = "/hpbar/quenor5.zip";
                    CtrlV13.Name = "HPbar: Quenor Varian 5";
                    CtrlV13.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV13);
                }
            }

            // Collects whether any chosen sound bank needs the Sound Injector. Being a flag, it
            // makes the injector get queued once even when both the engine and gun choices need
            // it.
            bool soundinjector_inst = false;
            // A null Text also differs from "Standard" and enters the block, but then matches no
            // branch because of the ?? "" conversions.
            if (comboEngines.Text != "Standard")
            {
                // Both engine choices set the injector flag.
                if ((comboEngines.Text ?? "") == "Echoes of War")
                {
                    // Setting the flag inside the branch ties the injector to the chosen option;
                    // the flag is only read after all sound banks are queued.
                    soundinjector_inst = true;
                    var CtrlV14 = new ModType();
                    CtrlV14.ClientPath = "echoesofwarEngines.zip";
                    CtrlV14.ServerPath = "/soundmods/_banks/echoesofwarEngines.zip";
                    CtrlV14.Name = "Echoes of War Engine Configs";
                    CtrlV14.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV14);
                }
                // The Stoneward engine choice queues a velmiraBanks_ archive; the shared bank
                // added further down uses the same velmiraBanks prefix.
                if ((comboEngines.Text ?? "") == "Stoneward")
                {
                    soundinjector_inst = true;
                    var CtrlV15 = new ModType();
                    CtrlV15.ClientPath = "velmiraBanks_Engines.zip";
                    CtrlV15.ServerPath = "/soundmods/_banks/velmiraBanks_Engines.zip";
                    CtrlV15.Name = "Velmira Engine Soundbank";
                    CtrlV15.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV15);
                }
            }

            // Only one gun bank is queued, since the branches test distinct values of the same
            // text.
            if (comboGuns.Text != "Standard")
            {
                // Big Caliber and WWIIHWA do not set the injector flag. Echoes of War, Stoneward
                // and War Mod do.
                if ((comboGuns.Text ?? "") == "Big Caliber")
                {
                    var CtrlV16 = new ModType();
                    CtrlV16.ClientPath = "bigcaliberGuns.zip";
                    CtrlV16.ServerPath = "/soundmods/_banks/bigcaliberGuns.zip";
                    CtrlV16.Name = "Big Caliber Guns Soundbank";
                    CtrlV16.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV16);
                }
                // Unlike Stoneward and War Mod, this choice queues no shared bank. Echoes of War
                // for both engines and guns gives echoesofwarEngines.zip, echoesofwarGuns.zip,
                // then soundInjector.zip.
                if ((comboGuns.Text ?? "") == "Echoes of War")
                {
                    soundinjector_inst = true;
                    var CtrlV17 = new ModType();
                    CtrlV17.ClientPath = "echoesofwarGuns.zip";
                    CtrlV17.ServerPath = "/soundmods/_banks/echoesofwarGuns.zip";
                    CtrlV17.Name = "Echoes of War Guns Soundbank";
                    CtrlV17.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV17);
                }
                if ((comboGuns.Text ?? "") == "Stoneward")
                {
                    soundinjector_inst = true;
                    var CtrlV18 = new ModType();
                    CtrlV18.ClientPath = "velmiraBanks_Guns.zip";
                    CtrlV18.ServerPath = "/soundmods/_banks/velmiraBanks_Guns.zip";
                    CtrlV18.Name = "Stoneward Guns Config";
                    CtrlV18.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV18);
                }
                if ((comboGuns.Text ?? "") == "War Mod")
                {
                    soundinjector_inst = true;
                    var CtrlV19 = new ModType();
                    CtrlV19.ClientPath = "warmodBanks_Guns.zip";
                    CtrlV19.ServerPath = "/soundmods/_banks/warmodBanks_Guns.zip";
                    CtrlV19.Name = "War Mod Guns";
                    CtrlV19.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV19);
                }
                // WWIIHWA leaves the injector flag alone, yet still gets its own audioMods fix
                // further down.
                if ((comboGuns.Text ?? "") == "WWIIHWA")
                {
                    var CtrlV20 = new ModType();
                    CtrlV20.ClientPath = "wwiihwaGuns.zip";
                    CtrlV20.ServerPath = "/soundmods/_banks/wwiihwaGuns.zip";
                    CtrlV20.Name = "WWIIHWA Guns Soundbank";
                    CtrlV20.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV20);
                }
            }

            // The shared Stoneward bank is added once even when both guns and engines are
            // Stoneward. The non-short-circuit | evaluates both comparisons, and since neither has
            // side effects the result matches ||.
            if (((comboGuns.Text ?? "") == "Stoneward" | (comboEngines.Text ?? "") == "Stoneward"))
            {
                // Queued after the Stoneward engine or gun config, so it is dequeued after them.
                var CtrlV21 = new ModType();
                CtrlV21.ClientPath = "velmiraBanks.zip";
                CtrlV21.ServerPath = "/soundmods/_banks/velmiraBanks.zip";
                CtrlV21.Name = "Stoneward Soundbank";
                CtrlV21.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV21);
            }

            // War Mod guns bring three packages in this order: the gun config above, this shared
            // bank, then the audioMods fix after the injector.
            if ((comboGuns.Text ?? "") == "War Mod")
            {
                var CtrlV22 = new ModType();
                CtrlV22.ClientPath = "warmodBanks.zip";
                CtrlV22.ServerPath = "/soundmods/_banks/warmodBanks.zip";
                CtrlV22.Name = "War Mod Soundbank";
                CtrlV22.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV22);
            }

            // The injector comes after all sound banks and before the audioMods fixes. For
            // example, Stoneward engines with War Mod guns queue the engine config, gun config,
            // Stoneward bank, War Mod bank, injector, then the War Mod fix.
            if (soundinjector_inst)
            {
                var CtrlV23 = new ModType();
                CtrlV23.ClientPath = "soundInjector.zip";
                CtrlV23.ServerPath = "/soundmods/_banks/soundInjector.zip";
                CtrlV23.Name = "Sound Injector";
                CtrlV23.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV23);
            }

            // Each audioMods fix is tied to one gun choice and lands after the injector when the
            // injector is queued.
            if ((comboGuns.Text ?? "") == "Big Caliber")
            {
                var CtrlV24 = new ModType();
                CtrlV24.ClientPath = "audioMods_BC.zip";
                CtrlV24.ServerPath = "/soundmods/_banks/audioMods_BC.zip";
                CtrlV24.Name = "Big Caliber Guns audioMods Fix";
                CtrlV24.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV24);
            }

            // War Mod always sets the injector flag above, so this fix always comes after
            // soundInjector.zip.
            if ((comboGuns.Text ?? "") == "War Mod")
            {
                var CtrlV25 = new ModType();
                CtrlV25.ClientPath = "audioMods_WarMod.zip";
                CtrlV25.ServerPath = "/soundmods/_banks/audioMods_WarMod.zip";
                CtrlV25.Name = "War Mod Guns audioMods Fix";
                CtrlV25.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV25);
            }

            // With WWIIHWA guns and Stoneward engines the order is the engine config,
            // wwiihwaGuns.zip, the Stoneward bank, the injector, then audioMods_WWIIHWA.zip.
            if ((comboGuns.Text ?? "") == "WWIIHWA")
            {
                var CtrlV26 = new ModType();
                CtrlV26.ClientPath = "audioMods_WWIIHWA.zip";
                CtrlV26.ServerPath = "/soundmods/_banks/audioMods_WWIIHWA.zip";
                CtrlV26.Name = "WWIIHWA Guns audioMods Fix";
                CtrlV26.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV26);
            }

            // Crew voices are a single choice. As with the other combos, "Standard" or any
            // unlisted text adds nothing.
            if (comboCrews.Text != "Standard")
            {
                // All crew voice archives sit under /soundmods/crews/, and at most one is queued.
                if ((comboCrews.Text ?? "") == "Allahu Akbar")
                {
                    var CtrlV27 = new ModType();
                    CtrlV27.ClientPath = "allahu.zip";
                    CtrlV27.ServerPath = "/soundmods/crews/allahu.zip";
                    CtrlV27.Name = "Allahu Akbar Crew Voices";
                    CtrlV27.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV27);
                }
                if ((comboCrews.Text ?? "") == "Chuck Norris")
                {
                    var CtrlV28 = new ModType();
                    CtrlV28.ClientPath = "chuck.zip";
                    CtrlV28.ServerPath = "/soundmods/crews/chuck.zip";
                    CtrlV28.Name = "Chuck Norris Crew Voices";
                    // This entry and the WWIIHWA crew entry are the only ones in the method with
                    // mainDir 0. Every other package uses 1.
                    CtrlV28.mainDir = Conversions.ToInteger("0");
                    modQueue.Enqueue(CtrlV28);
                }
                if ((comboCrews.Text ?? "") == "Bud Spencer & Terrence Hill")
                {
                    var CtrlV29 = new ModType();
                    CtrlV29.ClientPath = "budspencer.zip";
                    CtrlV29.ServerPath = "/soundmods/crews/budspencer.zip";
                    CtrlV29.Name = "Bud Spencer & Terrence Hill Crew Voices";
                    CtrlV29.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV29);
                }
                if ((comboCrews.Text ?? "") == "Duke Nukem (GER)")
                {
                    var CtrlV30 = new ModType();
                    CtrlV30.ClientPath = "duke.zip";
                    CtrlV30.ServerPath = "/soundmods/crews/duke.zip";
                    CtrlV30.Name = "Duke Nukem German Crew Voices";
                    CtrlV30.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV30);
                }
                if ((comboCrews.Text ?? "") == "Duke Nukem (ENG)")
                {
                    var CtrlV31 = new ModType();
                    CtrlV31.ClientPath = "duke_en.zip";
                    CtrlV31.ServerPath = "/soundmods/crews/duke_en.zip";
                    CtrlV31.Name = "Duke Nukem English Crew Voices";
                    CtrlV31.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV31);
                }
                if ((comboCrews.Text ?? "") == "German Crew")
                {
                    var CtrlV32 = new ModType();
                    CtrlV32.ClientPath = "germancrews.zip";
                    CtrlV32.ServerPath = "/soundmods/crews/germancrews.zip";
                    CtrlV32.Name = "German Crew Voices";
                    CtrlV32.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV32);
                }
                if ((comboCrews.Text ?? "") == "Julie Voices")
                {
                    var CtrlV33 = new ModType();
                    CtrlV33.ClientPath = "julie.zip";
                    CtrlV33.ServerPath = "/soundmods/crews/julie.zip";
                    CtrlV33.Name = "Julie Crew Voices";
                    CtrlV33.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV33);
                }
                if ((comboCrews.Text ?? "") == "Minions")
                {
                    var CtrlV34 = new ModType();
                    CtrlV34.ClientPath = "minions.zip";
                    CtrlV34.ServerPath = "/soundmods/crews/minions.zip";
                    CtrlV34.Name = "Minions Crew Voices";
                    CtrlV34.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV34);
                }
                if ((comboCrews.Text ?? "") == "Miss Jacky")
                {
                    var CtrlV35 = new ModType();
                    CtrlV35.ClientPath = "jacky.zip";
                    CtrlV35.ServerPath = "/soundmods/crews/jacky.zip";
                    CtrlV35.Name = "Miss Jacky Crew Voices";
                    CtrlV35.mainDir = Conversions.ToInteger("1");
                    modQueue.Enqueue(CtrlV35);
                }
                // The same WWIIHWA text appears in the guns combo, but each branch reads only its
                // own combo, so picking it in one does not queue the other's package.
                if ((comboCrews.Text ?? "") == "WWIIHWA")
                {
                    var CtrlV36 = new ModType();
                    CtrlV36.ClientPath = "wwiihwa.zip";
                    CtrlV36.ServerPath = "/soundmods/crews/wwiihwa.zip";
                    CtrlV36.Name = "WWIIHWA Crew Voices";
                    CtrlV36.mainDir = Conversions.ToInteger("0");
                    modQueue.Enqueue(CtrlV36);
                }
            }

            // From here on, packages sit at the top level of the server layout: ServerPath equals
            // ClientPath with no leading slash. The combo-based packages above carry a category
            // folder instead.
            if (boxDamageStickers.Checked)
            {
                // Each check box is tested once and in this fixed order, so the queue order
                // follows the source, not the order in which the boxes were ticked.
                var CtrlV37 = new ModType();
                CtrlV37.ClientPath = "stickers.zip";
                CtrlV37.ServerPath = "stickers.zip";
                CtrlV37.Name = "Damage Stickers";
                CtrlV37.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV37);
            }

            // Boxes are independent of each other; any combination can be on, and each adds
            // exactly one archive.
            if (boxHC.Checked)
            {
                var CtrlV38 = new ModType();
                CtrlV38.ClientPath = "highcaliber.zip";
                CtrlV38.ServerPath = "highcaliber.zip";
                CtrlV38.Name = "High Caliber Mod";
                CtrlV38.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV38);
            }

            if (boxAPE.Checked)
            {
                var CtrlV39 = new ModType();
                CtrlV39.ClientPath = "ape.zip";
                CtrlV39.ServerPath = "ape.zip";
                CtrlV39.Name = "Advanced Personal Efficiency Mod";
                CtrlV39.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV39);
            }

            if (boxHitmarker.Checked)
            {
                var CtrlV40 = new ModType();
                CtrlV40.ClientPath = "hitmarker.zip";
                CtrlV40.ServerPath = "hitmarker.zip";
                CtrlV40.Name = "Hitmarker Mod";
                CtrlV40.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV40);
            }

            // Every value other than "None" queues the same archive, whichever option is picked.
            // Empty text also differs from "None" and queues it.
            if ((ComboKillshots.Text ?? "") != "None")
            {
                var CtrlV41 = new ModType();
                CtrlV41.ClientPath = "killsound.zip";
                CtrlV41.ServerPath = "killsound.zip";
                CtrlV41.Name = "Killshot Sounds";
                CtrlV41.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV41);
            }

            // This box has its own archive; the separate auto claim preview button adds nothing to
            // the queue.
            if (boxAutoClaimPet.Checked)
            {
                var CtrlV42 = new ModType();
                CtrlV42.ClientPath = "autoclaimpet.zip";
                CtrlV42.ServerPath = "autoclaimpet.zip";
                CtrlV42.Name = "Auto Claim Pet Rewards";
                CtrlV42.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV42);
            }

            // Like the other boxes, this adds one top-level archive whose ServerPath equals its
            // ClientPath.
            if (boxHPPP.Checked)
            {
                var CtrlV43 = new ModType();
                CtrlV43.ClientPath = "hppp.zip";
                CtrlV43.ServerPath = "hppp.zip";
                CtrlV43.Name = "PlayersPanel HP on ALT";
                CtrlV43.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV43);
            }

            if (boxBEQUIP.Checked)
            {
                var CtrlV44 = new ModType();
                CtrlV44.ClientPath = "bequip.zip";
                CtrlV44.ServerPath = "bequip.zip";
                CtrlV44.Name = "Battle Equipment";
                CtrlV44.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV44);
            }

            if (boxEQUIP.Checked)
            {
                var CtrlV45 = new ModType();
                CtrlV45.ClientPath = "equip.zip";
                CtrlV45.ServerPath = "equip.zip";
                CtrlV45.Name = "Auto Equip";
                CtrlV45.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV45);
            }

            // The preview for this box is wired to cmdTDAngles; the box itself queues td.zip.
            if (boxAngles.Checked)
            {
                var CtrlV46 = new ModType();
                CtrlV46.ClientPath = "td.zip";
                CtrlV46.ServerPath = "td.zip";
                CtrlV46.Name = "TD Angles";
                CtrlV46.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV46);
            }

            if (boxRETICLEFIX.Checked)
            {
                var CtrlV47 = new ModType();
                CtrlV47.ClientPath = "dispersionreticle.zip";
                CtrlV47.ServerPath = "dispersionreticle.zip";
                CtrlV47.Name = "Dispersion Reticle";
                CtrlV47.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV47);
            }

            // This is the last option read from this form; everything after it comes from
            // frmTweaker.
            if (boxSpotMeter.Checked)
            {
                var CtrlV48 = new ModType();
                CtrlV48.ClientPath = "spotmeter.zip";
                CtrlV48.ServerPath = "spotmeter.zip";
                CtrlV48.Name = "Spot Meter";
                CtrlV48.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV48);
            }

            // The tweaker options come from the default instance of frmTweaker. If that form was
            // never shown, its check boxes still hold their designer values and are read as such.
            if (My.MyProject.Forms.frmTweaker.boxexhaustsmoke.Checked)
            {
                var CtrlV49 = new ModType();
                CtrlV49.ClientPath = "removeExhaustSmoke.zip";
                CtrlV49.ServerPath = "/tweaker/removeExhaustSmoke.zip";
                CtrlV49.Name = "Tweaker: Remove Exhaust Smoke";
                CtrlV49.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV49);
            }

            // Tweaker packages return to the folder layout: ServerPath adds /tweaker/ in front of
            // the archive name.
            if (My.MyProject.Forms.frmTweaker.boxremoveclouds.Checked)
            {
                var CtrlV50 = new ModType();
                CtrlV50.ClientPath = "removeClouds.zip";
                CtrlV50.ServerPath = "/tweaker/removeClouds.zip";
                CtrlV50.Name = "Tweaker: Remove Clouds";
                CtrlV50.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV50);
            }

            if (My.MyProject.Forms.frmTweaker.boxshellexplosioneffects.Checked)
            {
                var CtrlV51 = new ModType();
                CtrlV51.ClientPath = "removeShellExplosionEffects.zip";
                CtrlV51.ServerPath = "/tweaker/removeShellExplosionEffects.zip";
                CtrlV51.Name = "Tweaker: Remove Shell Explosions";
                CtrlV51.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV51);
            }

            if (My.MyProject.Forms.frmTweaker.boxdestroyedtankeffects.Checked)
            {
                var CtrlV52 = new ModType();
                CtrlV52.ClientPath = "removeTankDestructionEffects.zip";
                CtrlV52.ServerPath = "/tweaker/removeTankDestructionEffects.zip";
                CtrlV52.Name = "Tweaker: Remove Tank Destruction";
                CtrlV52.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV52);
            }

            if (My.MyProject.Forms.frmTweaker.boxtankhiteffects.Checked)
            {
                var CtrlV53 = new ModType();
                CtrlV53.ClientPath = "removeTankHitEffects.zip";
                CtrlV53.ServerPath = "/tweaker/removeTankHitEffects.zip";
                CtrlV53.Name = "Tweaker: Remove Tank Hit Effect";
                CtrlV53.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV53);
            }

            if (My.MyProject.Forms.frmTweaker.boxdeadtankseffects.Checked)
            {
                var CtrlV54 = new ModType();
                CtrlV54.ClientPath = "removeDeadTankSmoke.zip";
                CtrlV54.ServerPath = "/tweaker/removeDeadTankSmoke.zip";
                CtrlV54.Name = "Tweaker: Remove Dead Tanks Effect";
                CtrlV54.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV54);
            }

            // The smoke and flames tweak is the last package queued, so it is dequeued after
            // everything else chosen.
            if (My.MyProject.Forms.frmTweaker.boxshotsmokeeffects.Checked)
            {
                var CtrlV55 = new ModType();
                CtrlV55.ClientPath = "removeSmokeAndFlames.zip";
                CtrlV55.ServerPath = "/tweaker/removeSmokeAndFlames.zip";
                CtrlV55.Name = "Tweaker: Remove Flames and Smoke Effects";
                CtrlV55.mainDir = Conversions.ToInteger("1");
                modQueue.Enqueue(CtrlV55);
            }

            // The queue can be empty when nothing was selected, and it is still passed on.
            ModDownloader.StartDownload(modQueue);
        }
    }
}
