<?xml version="1.0" encoding="utf-8"?>
<!--
  Turns the checklist template into the page's tables, with the client data ($ProTaxExport) and the
  custom text ($GlobalText):
    table emailDoc    the e-mail message (its first row, the subject, is skipped from the body)
    table chklistDoc  the checklist
    div divExplanations  one textarea per explanation, for the explanations dialog
  Every row has two cells: the content, and an edit cell that is left out of print and e-mail.
  Texts the user can change are <span class="gt" id="text id">.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="no"/>
  <xsl:param name="ProTaxExport"/>
  <xsl:param name="GlobalText"/>
  <xsl:variable name="client" select="$ProTaxExport/ProTaxExport"/>
  <xsl:variable name="text" select="$GlobalText/GlobalText/custom/text"/>

  <xsl:template match="/ChecklistTemplate">
    <table id="emailDoc">
      <tr><td skip="1">Subject:</td><td><input id="txtemailSubject" size="60" value="{$text[@id='emailSubject']}"/></td></tr>
      <xsl:apply-templates select="email/*"/>
    </table>
    <table id="chklistDoc">
      <xsl:apply-templates select="checklist/*"/>
    </table>
    <div id="divExplanations" style="display:none;">
      <xsl:for-each select="$text[starts-with(@id,'expl_')]">
        <p><b><xsl:value-of select="substring-after(@id,'expl_')"/></b><br/><textarea id="txt{@id}" rows="3" cols="70"><xsl:value-of select="."/></textarea></p>
      </xsl:for-each>
    </div>
  </xsl:template>

  <xsl:template match="row">
    <tr><td><p><span class="gt" id="{@text}"><xsl:value-of select="$text[@id=current()/@text]"/></span></p></td><td>&#160;</td></tr>
  </xsl:template>

  <xsl:template match="heading">
    <tr><td><h2><span class="gt" id="{@text}"><xsl:value-of select="$text[@id=current()/@text]"/></span></h2></td><td>&#160;</td></tr>
  </xsl:template>

  <xsl:template match="greeting">
    <tr><td><p><span class="gt" id="{@text}"><xsl:value-of select="$text[@id=current()/@text]"/></span><xsl:text> </xsl:text><xsl:value-of select="$client/client_info/salutation_names"/>,</p></td><td>&#160;</td></tr>
  </xsl:template>

  <xsl:template match="firm">
    <tr><td><p><xsl:value-of select="$client/firm_info/name"/><br/><xsl:value-of select="$client/firm_info/email"/></p></td><td>&#160;</td></tr>
  </xsl:template>

  <xsl:template match="documents">
    <xsl:for-each select="$client/client_checklist/document">
      <tr><td><p>[  ] <xsl:value-of select="form"/> - <xsl:value-of select="payer"/><xsl:if test="owner != ''"> (<xsl:value-of select="owner"/>)</xsl:if></p></td><td>&#160;</td></tr>
    </xsl:for-each>
  </xsl:template>

  <!-- One explanation for each kind of document the client has. -->
  <xsl:template match="explanations">
    <xsl:for-each select="$text[starts-with(@id,'expl_')][substring-after(@id,'expl_') = $client/client_checklist/document/form]">
      <tr><td><p><b><xsl:value-of select="substring-after(@id,'expl_')"/>: </b><span class="gt" id="{@id}"><xsl:value-of select="."/></span></p></td><td><button onclick="window.external.doExplanations()">Edit</button></td></tr>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
