using System;
using System.Windows.Forms;
using Calbelia.Pen.Document;

namespace Calbelia.Pen.DocumentProperties{
	/// <summary>
	/// Shows the Title and Author of a document, and saves them to its file when they are changed.
	/// </summary>
	public class LPropertiesControl:UserControl{
		private TextBox textBoxTitle = new TextBox();
		private TextBox textBoxAuthor = new TextBox();
		private LDocument m_Document;
		private bool m_Changed;

		public LPropertiesControl(){
			Label labelTitle = new Label();
			Label labelAuthor = new Label();
			labelTitle.Text = "Title";
			labelTitle.SetBounds(0, 3, 60, 20);
			labelAuthor.Text = "Author";
			labelAuthor.SetBounds(0, 31, 60, 20);
			textBoxTitle.SetBounds(64, 0, 180, 20);
			textBoxAuthor.SetBounds(64, 28, 180, 20);
			textBoxTitle.TextChanged += new EventHandler(Box_TextChanged);
			textBoxAuthor.TextChanged += new EventHandler(Box_TextChanged);
			Controls.AddRange(new Control[]{labelTitle, textBoxTitle, labelAuthor, textBoxAuthor});
		}

		public void SetDocument(ref LDocument Document){
			m_Document = Document;
		}

		public void SetNoDocument(){
			m_Document = null;
		}

		/// <summary>
		/// Fills the boxes from the document, or empties them when there is none.
		/// </summary>
		public void UpdateData(){
			textBoxTitle.Text = (m_Document == null)? "" : m_Document.Title;
			textBoxAuthor.Text = (m_Document == null)? "" : m_Document.Author;
			m_Changed = false;
		}

		public void SetEditable(bool Editable){
			textBoxTitle.ReadOnly = !Editable;
			textBoxAuthor.ReadOnly = !Editable;
		}

		/// <summary>
		/// Writes the boxes into the document and saves it where it was read from, only when a box
		/// was changed since UpdateData.
		/// </summary>
		public void SaveChanges(){
			if (m_Document == null || !m_Changed)
				return;
			m_Document.Title = textBoxTitle.Text;
			m_Document.Author = textBoxAuthor.Text;
			m_Document.Save(m_Document.FileName);
			m_Changed = false;
		}

		private void Box_TextChanged(object sender, EventArgs e){
			m_Changed = true;
		}
	}
}
