namespace AppLock
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null) == true))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(global::AppLock.StringDecoder.Decode(21099), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap Image1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21170), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon1
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21181), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon2
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21192), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image2
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21203), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image3
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21214), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon3
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21237), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static string Text1
        {
            get
            {
                return ResourceManager.GetString(StringDecoder.Decode(21260), resourceCulture);
            }
        }

        internal static global::System.Drawing.Icon Icon4
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21287), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon5
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21310), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon6
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21333), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon7
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21356), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon8
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21379), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon9
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21402), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon10
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21425), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon11
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21448), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon12
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21471), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon13
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21494), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static string Text2
        {
            get
            {
                return ResourceManager.GetString(StringDecoder.Decode(21517), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Image4
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21552), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon14
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21565), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon15
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21576), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon16
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21587), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon17
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21606), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon18
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21625), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon19
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21638), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon20
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21651), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon21
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21668), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image5
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21685), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image6
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21690), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image7
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21707), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon22
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21724), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon23
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21737), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon24
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21750), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon25
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21763), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon26
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21776), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon27
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21785), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image8
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21794), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image9
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21799), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image10
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21818), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon28
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21839), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon29
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21858), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image11
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21877), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image12
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21886), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image13
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21905), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon30
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21926), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon31
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21947), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon32
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21968), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon33
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(21989), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon34
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22010), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon35
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22031), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon36
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22052), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon37
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22073), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon38
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22094), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon39
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22115), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon40
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22136), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon41
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22149), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon42
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22162), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon43
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22179), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image14
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22196), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Image15
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22219), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon44
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22238), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Icon45
        {
            get
            {
                object obj = ResourceManager.GetObject(StringDecoder.Decode(22249), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
    }
}
