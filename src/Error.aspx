<%@ Page Language="C#" %>
The payment's result could not be processed.
