/*
 * Stores a text segment as a start offset, a length and an HTTPSegmentTypes value, with no checks
 * on the numbers. TextSegmentComparer orders segments by start offset only, for sorts that take a
 * non-generic IComparer.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
    public class TextSegment
    {
        int startLocation;
        int length;
        HTTPSegmentTypes hTTPSegmentType;

        public int Start {
            set { startLocation = value; }
            get { return startLocation; }
        }

        public int Length {
            set { length = value; }
            get { return length; }
        }

        public HTTPSegmentTypes HTTPSegmentType
        {
            set { hTTPSegmentType = value; }
            get { return hTTPSegmentType; }
        }

        public TextSegment(int startLocation, int length, HTTPSegmentTypes hTTPSegmentType)
        {
            this.startLocation = startLocation;
            this.length = length;
            this.hTTPSegmentType = hTTPSegmentType;
        }
    }

    public class TextSegmentComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Both arguments are cast directly, so null or a non-TextSegment throws. Equal starts
            // return 0 whatever the lengths or types.
            return ((TextSegment)x).Start.CompareTo(((TextSegment)y).Start);
        }
    }
}
