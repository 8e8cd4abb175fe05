/*
 * Event data pairing a verb with its forms; FirstForm returns the first form, or null when the
 * list is empty.
 */
using System;
using System.Collections.Generic;

namespace Cylazo.Morphology.Model
{
    public class VerbAndForms : EventArgs
    {
        public VerbAndForms(string verb, List<string> forms)
        {
            Verb = verb;
            Forms = forms;
        }

        public string Verb { get; }

        public List<string> Forms { get; }

        public string FirstForm
        {
            get { return Forms.Count > 0 ? Forms[0] : null; }
        }
    }
}
