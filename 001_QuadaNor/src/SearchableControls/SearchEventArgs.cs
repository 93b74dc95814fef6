using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SearchableControls
{
    /// <summary>
    /// Describes the argument of search events.
    /// </summary>
    public class SearchEventArgs : EventArgs
    {
        // True if the searched document contains the search target.
        bool successful = false;
        // True if the searched document reaches the end of the document, and resumes searching from its top.
        bool restartedFromDocumentTop = false;
        // True if this search is the first search after another search is done.
        bool firstSearch;
        // A regular expression used in search.
        Regex searchRegularExpression;

        /// <summary>
        /// Gets/sets True if search was successful.
        /// </summary>
        public bool Successful
        {
            // Starts false and stays false until a handler or the searcher sets it.
            get
            {
                return successful;
            }
            set
            {
                successful = value;
            }
        }
        /// <summary>
        /// Gets/sets True if the searched document rearches the end of the document and resumes searching from its top.
        /// </summary>
        public bool RestartedFromDocumentTop
        {
            get
            {
                return restartedFromDocumentTop;
            }
            set
            {
                restartedFromDocumentTop = value;
            }
        }
        /// <summary>
        /// Returns True if this search is the first search after another search is done.
        /// </summary>
        public bool FirstSearch
        {
            // Read-only; it can only be set through the constructor.
            get
            {
                return firstSearch;
            }
        }
        /// <summary>
        /// Returns a regular expression used in this search.
        /// </summary>
        public Regex SearchRegularExpression
        {
            get
            {
                return searchRegularExpression;
            }
        }

        // The constructor.
        public SearchEventArgs(Regex _searchRegularExpression, bool _firstSearch)
        {
            // The regex and first-search flag are fixed here and have no setters; only Successful
            // and RestartedFromDocumentTop can change after the event is raised.
            searchRegularExpression = _searchRegularExpression;
            firstSearch = _firstSearch;
        }
    }
}
